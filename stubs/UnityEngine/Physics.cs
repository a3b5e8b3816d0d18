// Stand-in for Unity's Physics: there is no physics world, so a ray hits nothing.
namespace UnityEngine
{
	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance, int layerMask = -1)
		{
			hitInfo = new RaycastHit();
			return false;
		}
	}
}
