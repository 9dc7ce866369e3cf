using UnityEngine;

/// <summary>
/// Creates the shared canvas once and wires this scene's camera lerp targets into the canvas's
/// GUIManager.
/// </summary>
public class instatiatatecanvas : MonoBehaviour 
{
	public GameObject canvas;

	void Awake()
	{
		// If a Dontdestroyonload object already exists, this object is destroyed.
		if(FindObjectOfType<Dontdestroyonload>())
			Destroy(this.gameObject);
		// Either way, this scene's camera and stands are wired into the one shared canvas.
			{
				if(GameObject.Find ("Canvas(Clone)")==null)
				{
					Instantiate(canvas);
				}
				// Found by the name Unity gives the instance, through child 14 and then its child
				// 0. Reordering the canvas prefab's children breaks these lookups.
				GameObject.Find ("Canvas(Clone)").transform.GetChild(14).transform.GetChild(0).GetComponent<GUIManager>().lerpcamera=GameObject.FindGameObjectWithTag("cameralerp");
				GameObject.Find ("Canvas(Clone)").transform.GetChild(14).transform.GetChild(0).GetComponent<GUIManager>().lerpPos1=GameObject.FindGameObjectWithTag ("p1");
				GameObject.Find ("Canvas(Clone)").transform.GetChild(14).transform.GetChild(0).GetComponent<GUIManager>().lerpPos2=GameObject.FindGameObjectWithTag ("p2");
				GameObject.Find ("Canvas(Clone)").transform.GetChild(14).transform.GetChild(0).GetComponent<GUIManager>().lerpPos3=GameObject.FindGameObjectWithTag ("p3");
				GameObject.Find ("Canvas(Clone)").transform.GetChild(14).transform.GetChild(0).GetComponent<GUIManager>().lerpPos4=GameObject.FindGameObjectWithTag ("p4");
				print (" show me when canvas instentiate ");
			}
	}
	
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
