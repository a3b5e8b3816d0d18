// Stand-in for Unity's SystemInfo.
namespace UnityEngine
{
	public static class SystemInfo
	{
		public static bool supportsImageEffects = true;
	}
}
