using UnityEngine;

/// <summary>
/// The game's audio sources, set by the scene: s1 holds the sound effects and m1 the music.
/// </summary>
public class SoundManager : MonoBehaviour {

	static SoundManager instance;
	public static SoundManager Instance { get { return instance; } }
	public AudioSource[] s1;
	public AudioSource[] m1;

	void Awake()
	{
		instance = this;
	}
}
