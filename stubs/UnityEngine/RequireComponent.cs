// Stand-in for Unity's RequireComponent attribute.
namespace UnityEngine
{
	public class RequireComponent : System.Attribute
	{
		public RequireComponent(System.Type type)
		{
		}
	}
}
