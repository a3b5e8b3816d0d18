// The engine's own frame loop, standing in for Unity's player: Awake on creation, then each frame
// Time, Start, Update, coroutines and invokes, LateUpdate over the active, enabled behaviours.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Engine
	{
		private static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();

		internal static void Add(MonoBehaviour behaviour)
		{
			behaviours.Add(behaviour);
			behaviour.Send("Awake");
		}

		public static void Frame(float dt)
		{
			behaviours.RemoveAll(b => b.destroyed);
			Time.deltaTime = dt;
			Time.time += dt;
			Each(b => { if(!b.started) { b.started = true; b.Send("Start"); } });
			Each(b => b.Send("Update"));
			Each(b => b.RunTimers());
			Each(b => b.Send("LateUpdate"));
		}

		private static void Each(System.Action<MonoBehaviour> step)
		{
			foreach(MonoBehaviour behaviour in behaviours.ToArray())
			{
				if(!behaviour.destroyed && behaviour.enabled && behaviour.gameObject.active)
				{
					step(behaviour);
				}
			}
		}

		public static void Unload()
		{
			foreach(GameObject go in GameObject.all.ToArray())
			{
				Object.Destroy(go);
			}
			Input.touches = new Touch[0];
		}
	}
}
