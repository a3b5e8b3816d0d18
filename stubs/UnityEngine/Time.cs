// Stand-in for Unity's Time: the engine's frame loop advances it.
namespace UnityEngine
{
	public static class Time
	{
		public static float time;
		public static float deltaTime;
	}
}
