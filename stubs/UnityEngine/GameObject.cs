// Stand-in for Unity's GameObject: a named object with components, found by path.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GameObject : Object
	{
		internal static List<GameObject> all = new List<GameObject>();
		public string tag;
		public Transform transform;
		private List<Component> components = new List<Component>();
		private bool activeSelf = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			all.Add(this);
		}

		public bool active
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.active); }
			set { activeSelf = value; }
		}

		public void SetActiveRecursively(bool state)
		{
			activeSelf = state;
			foreach(Transform child in transform.children)
			{
				child.gameObject.SetActiveRecursively(state);
			}
		}

		public T GetComponent<T>() where T : Component
		{
			return components.Find(c => c is T) as T;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			MonoBehaviour behaviour = component as MonoBehaviour;
			if(behaviour != null)
			{
				Engine.Add(behaviour);
			}
			return component;
		}

		public void SendMessage(string methodName, object value = null)
		{
			foreach(Component component in components.ToArray())
			{
				MonoBehaviour behaviour = component as MonoBehaviour;
				if(behaviour != null && behaviour.enabled)
				{
					behaviour.Send(methodName, value);
				}
			}
		}

		/// <summary>
		/// Unity returns only active objects and matches a plain name at any depth. This version
		/// also finds inactive objects, and it looks up the first name among root objects only.
		/// </summary>
		public static GameObject Find(string path)
		{
			string[] names = path.Split(new char[] {'/'}, 2);
			GameObject root = all.Find(go => go.transform.parent == null && go.name == names[0]);
			if(root == null || names.Length == 1)
			{
				return root;
			}
			Transform found = root.transform.Find(names[1]);
			return found == null ? null : found.gameObject;
		}

		internal override void Kill()
		{
			base.Kill();
			all.Remove(this);
			foreach(Transform child in transform.children.ToArray())
			{
				child.gameObject.Kill();
			}
			foreach(Component component in components)
			{
				component.Kill();
			}
			transform.parent = null;
		}
	}
}
