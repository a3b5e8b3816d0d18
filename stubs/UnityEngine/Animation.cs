// Stand-in for Unity's Animation: playing a clip prints it.
namespace UnityEngine
{
	public class Animation : Behaviour
	{
		public void Play(string animation)
		{
			System.Console.WriteLine("Animation: " + gameObject.name + " plays " + animation);
		}
	}
}
