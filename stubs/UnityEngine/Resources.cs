// Stand-in for Unity's Resources: the assets the scene stand-in gives it, by name.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Resources
	{
		public static Dictionary<string, Object> assets = new Dictionary<string, Object>();

		public static Object Load(string path)
		{
			return assets[path];
		}
	}
}
