using UnityEngine;

/// <summary>
/// Holds the screen state that GUIManager.Update shows. It sits on the shared canvas, so the state
/// lives across scene loads; MENU comes first, so a new game opens on the main menu.
/// </summary>
public class GameManager : MonoBehaviour {

	public enum MainStates { MENU, TRAIN, LEVELS, LEVEL1, LEVEL2, LEVEL3, LOADING, GAME, PAUSE, GAMEOVER, LEVELCOMPLETE, HOWTOPLAY, QUIT }

	static GameManager instance;
	public static GameManager Instance { get { return instance; } }
	public MainStates mainstate;

	void Awake()
	{
		instance = this;
	}
}
