// Stand-in for Unity's ExecuteInEditMode attribute.
namespace UnityEngine
{
	public class ExecuteInEditMode : System.Attribute
	{
	}
}
