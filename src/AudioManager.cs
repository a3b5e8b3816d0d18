/*
 * Holds the music and sound sources behind volume properties, and plays one-shot clips loaded by
 * the name of an AudioType value. The last instance to wake becomes Instance.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour {

	public enum AudioType {
		S_Button
	}

	public static AudioManager Instance;
	public AudioSource music;
	public AudioSource sound;

	public float MusicVolum
	{
		get { return music.volume; }
		set { music.volume = value; }
	}

	public float SoundVolum
	{
		get { return sound.volume; }
		set { sound.volume = value; }
	}

	void Awake()
	{
		Instance = this;
	}

	public void PlaySound(AudioType type)
	{
		sound.PlayOneShot(Resources.Load(type.ToString()) as AudioClip);
	}
}
