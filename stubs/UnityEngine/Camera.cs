// Stand-in for Unity's Camera: a plain orthographic projection onto the screen, looking along z.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public Rect rect = new Rect(0, 0, 1, 1);
		public float orthographicSize = 5;

		public static Camera main
		{
			get
			{
				GameObject go = GameObject.all.Find(o => o.tag == "MainCamera");
				return go == null ? null : go.GetComponent<Camera>();
			}
		}

		public static Camera mainCamera
		{
			get { return main; }
		}

		/// <summary>
		/// Unlike Unity, this ignores the camera's rotation and rect; z is only the world z
		/// difference.
		/// </summary>
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 d = (position - transform.position) * (Screen.height / (2 * orthographicSize));
			return new Vector3(Screen.width / 2f + d.x, Screen.height / 2f + d.y, position.z - transform.position.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Vector3 d = new Vector3(position.x - Screen.width / 2f, position.y - Screen.height / 2f, 0) * (2 * orthographicSize / Screen.height);
			return transform.position + new Vector3(d.x, d.y, position.z);
		}
	}
}
