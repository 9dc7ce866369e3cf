using UnityEngine;

/// <summary>
/// Keeps its object across scene loads. It sits on the shared canvas's root, so instatiatatecanvas
/// finds it once that canvas exists.
/// </summary>
public class Dontdestroyonload : MonoBehaviour {

	void Awake()
	{
		DontDestroyOnLoad(gameObject);
	}
}
