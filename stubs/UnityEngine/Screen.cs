// Stand-in for Unity's Screen: a landscape phone screen.
namespace UnityEngine
{
	public static class Screen
	{
		public static int width = 960;
		public static int height = 640;
	}
}
