// Stand-in for Unity's AddComponentMenu attribute.
namespace UnityEngine
{
	public class AddComponentMenu : System.Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}
}
