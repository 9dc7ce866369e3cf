using UnityEngine;

/// <summary>
/// The level scene's manager; Canvas is the level's own canvas, hidden by OnMainMenu and shown by
/// OnRestart.
/// </summary>
public class LevelManager : MonoBehaviour {

	static LevelManager instance;
	public static LevelManager Instance { get { return instance; } }
	public GameObject Canvas;

	void Awake()
	{
		instance = this;
	}
}
