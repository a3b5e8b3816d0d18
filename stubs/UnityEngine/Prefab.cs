// Stand-in for a Unity prefab asset: Instantiate builds a new copy with its builder.
namespace UnityEngine
{
	public class Prefab : Object
	{
		public System.Func<GameObject> build;
	}
}
