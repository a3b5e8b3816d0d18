// Stand-in for Unity's BoxCollider: NGUI's taps reach an object only while it is enabled.
namespace UnityEngine
{
	public class BoxCollider : Behaviour
	{
	}
}
