// Stand-in for Unity's Shader.
namespace UnityEngine
{
	public class Shader : Object
	{
		public bool isSupported = true;
	}
}
