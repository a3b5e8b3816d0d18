// Stand-in for Unity's AudioSource: a sound played prints with its volume.
namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public float volume = 1;

		public void PlayOneShot(AudioClip clip)
		{
			System.Console.WriteLine("Sound: " + clip.name + " at volume " + volume.ToString(System.Globalization.CultureInfo.InvariantCulture));
		}
	}
}
