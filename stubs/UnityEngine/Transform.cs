// Stand-in for Unity's Transform: a hierarchy of positions and scales; the Euler angles turn
// forward, right and up (rotation does not carry over to children).
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Vector3 eulerAngles;
		internal List<Transform> children = new List<Transform>();
		private Transform mParent;

		public Transform parent
		{
			get { return mParent; }
			// Unity keeps the world position when the parent changes. This setter keeps
			// localPosition, so the world position can move.
			set
			{
				if((object)mParent != null) mParent.children.Remove(this);
				mParent = value;
				if(value != null) value.children.Add(this);
			}
		}

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.TransformPoint(localPosition); }
			set { localPosition = parent == null ? value : parent.InverseTransformPoint(value); }
		}

		public int childCount
		{
			get { return children.Count; }
		}

		public Vector3 forward
		{
			get { return Rotate(new Vector3(0, 0, 1)); }
		}

		public Vector3 right
		{
			get { return Rotate(new Vector3(1, 0, 0)); }
		}

		public Vector3 up
		{
			get { return Rotate(new Vector3(0, 1, 0)); }
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}

		public Transform Find(string path)
		{
			Transform found = this;
			foreach(string name in path.Split('/'))
			{
				found = found.children.Find(child => child.gameObject.name == name);
				if(found == null) return null;
			}
			return found;
		}

		public Vector3 TransformPoint(Vector3 point)
		{
			Vector3 local = localPosition + new Vector3(point.x * localScale.x, point.y * localScale.y, point.z * localScale.z);
			return parent == null ? local : parent.TransformPoint(local);
		}

		public Vector3 InverseTransformPoint(Vector3 point)
		{
			Vector3 local = (parent == null ? point : parent.InverseTransformPoint(point)) - localPosition;
			return new Vector3(local.x / localScale.x, local.y / localScale.y, local.z / localScale.z);
		}

		private Vector3 Rotate(Vector3 v)
		{
			Vector3 e = eulerAngles * (Mathf.PI / 180);
			v = new Vector3(v.x * Mathf.Cos(e.z) - v.y * Mathf.Sin(e.z), v.x * Mathf.Sin(e.z) + v.y * Mathf.Cos(e.z), v.z);
			v = new Vector3(v.x, v.y * Mathf.Cos(e.x) - v.z * Mathf.Sin(e.x), v.y * Mathf.Sin(e.x) + v.z * Mathf.Cos(e.x));
			return new Vector3(v.x * Mathf.Cos(e.y) + v.z * Mathf.Sin(e.y), v.y, v.z * Mathf.Cos(e.y) - v.x * Mathf.Sin(e.y));
		}
	}
}
