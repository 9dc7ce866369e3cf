/*
 * Runs the end-of-level sequence when a collider tagged Respawn or Player enters this trigger.
 * OnTriggerEnter reads level1, level2 and level3 on GUIManager.Instance and picks one of three
 * paths: all six passengers walk at once, they walk out one by one through
 * releasePassengersInTurn, or, when level3 is 3, both happen with a second passenger group. Each
 * path sets shared static flags, which FixedUpdate reads every physics step to move passengers
 * toward matching markers and to glide the single active camera to its target pose. One second
 * after the trigger, startCameraLerp picks the camera flag, and Start clears every flag.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// The flags are static, so any script can read them without holding a reference to this component.
/// Start resets them because static fields keep their values when a scene reloads.
/// </summary>
public class levelCompleteTrigger : MonoBehaviour {

	/// <summary>
	/// Start sets this to 10, replacing any Inspector value.
	/// </summary>
	public float timeDelayLevelComplete;

	/// <summary>
	/// Every trigger path sets this to true, and within this class only Start sets it back to
	/// false.
	/// </summary>
	public static bool stopTrain;
    /// <summary>
    /// One camera per level case: fcams[i] moves toward camLerpPos[i] while camLerpP(i+1) is set.
    /// Indexes 0 to 8 are used, so both arrays need at least nine entries.
    /// </summary>
    public GameObject[] fcams;
	/// <summary>
	/// These are target transforms; each fcams entry glides toward the position and rotation of the
	/// entry at the same index.
	/// </summary>
	public GameObject[] camLerpPos;
	/// <summary>
	/// When true, FixedUpdate walks a whole passenger group at once, and which group depends on
	/// whether level3 is 3.
	/// </summary>
	public static bool walkBool;
	/// <summary>
	/// FixedUpdate checks camLerpP1 to camLerpP9 in order and acts only on the first one that is
	/// true.
	/// </summary>
	public static bool camLerpP1;
	public static bool camLerpP2;
	public static bool camLerpP3;
	public static bool camLerpP4;
	public static bool camLerpP5;
	public static bool camLerpP6;
    public static bool camLerpP7;
    public static bool camLerpP8;
    public static bool camLerpP9;
	/// <summary>
	/// releasePassengersInTurn sets pass1 to pass6 two seconds apart, and each flag releases one
	/// child of the Passengers group to walk.
	/// </summary>
	public static bool pass1;
	public static bool pass2;
	public static bool pass3;
	public static bool pass4;
	public static bool pass5;
	public static bool pass6;
	/// <summary>
	/// This is the passenger walking speed in world units per second, and Start sets it to 1.1.
	/// Each MoveTowards step covers speed * Time.deltaTime, for example 1.1 * 0.02 = 0.022 units at
	/// a 0.02 s fixed step.
	/// </summary>
	public float speed;
	/// <summary>
	/// Start sets this to 0.7. Each step moves the camera camLerpSpd * Time.deltaTime of its
	/// remaining gap, for example 0.7 * 0.02 = 1.4%, so the glide slows as it nears the target.
	/// </summary>
	public float camLerpSpd;
	public static int counter;

    /// <summary>
    /// Awake sets this field. It is null before any Awake runs, and if several of these components
    /// exist, the one whose Awake ran last is stored.
    /// </summary>
    static levelCompleteTrigger instance;

    public static levelCompleteTrigger Instance
    {
        get
        {
            return instance;
        }
    }


    void Awake()
    {
        instance = this;

    }

	// Use this for initialization
	void Start () {

		// Start overwrites these tuning values, so any values edited in the Inspector are replaced
		// when the scene starts.
		timeDelayLevelComplete = 10;
		speed = 1.1f;
		camLerpSpd = .7f;
		counter = 0;
		
		// FixedUpdate reads these statics every step, and statics outlive a scene. Without this
		// reset, a reloaded level would start with the previous run's flags set, and passengers or
		// cameras would move at once.
		stopTrain = false;
		walkBool = false;
		camLerpP1 = false;
		camLerpP2 = false;
		camLerpP3 = false;
		camLerpP4 = false;
		camLerpP5 = false;
		camLerpP6 = false;
        camLerpP7 = false;
        camLerpP8 = false;
        camLerpP9 = false;
		pass1 = false;
		pass2 = false;
		pass3 = false;
		pass4 = false;
		pass5 = false;
		pass6 = false;
	
	}
	
	// Update is called once per frame
	void Update () {
	


	} 

	/// <summary>
	/// Nothing moves until OnTriggerEnter or releasePassengersInTurn sets a flag. Every line looks
	/// the groups up by tag again, so the tagged objects must exist for as long as a flag is true.
	/// </summary>
	void FixedUpdate()
	{


		// Child i of Passengers walks toward child i of Positions, so both need the same child
		// order and at least six children, or GetChild throws. MoveTowards stops exactly at the
		// target without overshooting.
		if (walkBool == true && GUIManager.Instance.level3!=3)
		{

            print("show debug for level1");
			GameObject.FindGameObjectWithTag ("Passengers").transform.GetChild (0).transform.position = Vector3.MoveTowards (GameObject.FindGameObjectWithTag ("Passengers").transform.GetChild (0).transform.position, GameObject.FindGameObjectWithTag ("Positions").transform.GetChild (0).transform.position, speed * Time.deltaTime);

			GameObject.FindGameObjectWithTag ("Passengers").transform.GetChild (1).transform.position = Vector3.MoveTowards (GameObject.FindGameObjectWithTag ("Passengers").transform.GetChild (1).transform.position, GameObject.FindGameObjectWithTag ("Positions").transform.GetChild (1).transform.position, speed * Time.deltaTime);
			GameObject.FindGameObjectWithTag ("Passengers").transform.GetChild (2).transform.position = Vector3.MoveTowards (GameObject.FindGameObjectWithTag ("Passengers").transform.GetChild (2).transform.position, GameObject.FindGameObjectWithTag ("Positions").transform.GetChild (2).transform.position, speed * Time.deltaTime);
			GameObject.FindGameObjectWithTag ("Passengers").transform.GetChild (3).transform.position = Vector3.MoveTowards (GameObject.FindGameObjectWithTag ("Passengers").transform.GetChild (3).transform.position, GameObject.FindGameObjectWithTag ("Positions").transform.GetChild (3).transform.position, speed * Time.deltaTime);
			GameObject.FindGameObjectWithTag ("Passengers").transform.GetChild (4).transform.position = Vector3.MoveTowards (GameObject.FindGameObjectWithTag ("Passengers").transform.GetChild (4).transform.position, GameObject.FindGameObjectWithTag ("Positions").transform.GetChild (4).transform.position, speed * Time.deltaTime);
			GameObject.FindGameObjectWithTag ("Passengers").transform.GetChild (5).transform.position = Vector3.MoveTowards (GameObject.FindGameObjectWithTag ("Passengers").transform.GetChild (5).transform.position, GameObject.FindGameObjectWithTag ("Positions").transform.GetChild (5).transform.position, speed * Time.deltaTime);


		} 
        else if (walkBool == true && GUIManager.Instance.level3 == 3)
        {

            // This is the same whole-group walk as above, but it uses the Passengers1 and
            // Positions1 groups of the level3 == 3 path.
            print("when mode3 & lvl3");
            GameObject.FindGameObjectWithTag("Passengers1").transform.GetChild(0).transform.position = Vector3.MoveTowards(GameObject.FindGameObjectWithTag("Passengers1").transform.GetChild(0).transform.position, GameObject.FindGameObjectWithTag("Positions1").transform.GetChild(0).transform.position, speed * Time.deltaTime);

            GameObject.FindGameObjectWithTag("Passengers1").transform.GetChild(1).transform.position = Vector3.MoveTowards(GameObject.FindGameObjectWithTag("Passengers1").transform.GetChild(1).transform.position, GameObject.FindGameObjectWithTag("Positions1").transform.GetChild(1).transform.position, speed * Time.deltaTime);
            GameObject.FindGameObjectWithTag("Passengers1").transform.GetChild(2).transform.position = Vector3.MoveTowards(GameObject.FindGameObjectWithTag("Passengers1").transform.GetChild(2).transform.position, GameObject.FindGameObjectWithTag("Positions1").transform.GetChild(2).transform.position, speed * Time.deltaTime);
            GameObject.FindGameObjectWithTag("Passengers1").transform.GetChild(3).transform.position = Vector3.MoveTowards(GameObject.FindGameObjectWithTag("Passengers1").transform.GetChild(3).transform.position, GameObject.FindGameObjectWithTag("Positions1").transform.GetChild(3).transform.position, speed * Time.deltaTime);
            GameObject.FindGameObjectWithTag("Passengers1").transform.GetChild(4).transform.position = Vector3.MoveTowards(GameObject.FindGameObjectWithTag("Passengers1").transform.GetChild(4).transform.position, GameObject.FindGameObjectWithTag("Positions1").transform.GetChild(4).transform.position, speed * Time.deltaTime);
            GameObject.FindGameObjectWithTag("Passengers1").transform.GetChild(5).transform.position = Vector3.MoveTowards(GameObject.FindGameObjectWithTag("Passengers1").transform.GetChild(5).transform.position, GameObject.FindGameObjectWithTag("Positions1").transform.GetChild(5).transform.position, speed * Time.deltaTime);


        }


		// Staggered walk: releasePassengersInTurn switches each of these flags on. They run
		// independently of walkBool, so when level3 is 3 the Passengers group moves here while
		// Passengers1 moves above.
		if (pass1 == true)
		{

			GameObject.FindGameObjectWithTag ("Passengers").transform.GetChild (0).transform.position = Vector3.MoveTowards (GameObject.FindGameObjectWithTag ("Passengers").transform.GetChild (0).transform.position, GameObject.FindGameObjectWithTag ("Positions").transform.GetChild (0).transform.position, speed * Time.deltaTime);

		} 

		if (pass2 == true)
		{
			GameObject.FindGameObjectWithTag ("Passengers").transform.GetChild (1).transform.position = Vector3.MoveTowards (GameObject.FindGameObjectWithTag ("Passengers").transform.GetChild (1).transform.position, GameObject.FindGameObjectWithTag ("Positions").transform.GetChild (1).transform.position, speed * Time.deltaTime);
		}

		if (pass3 == true)
		{
			GameObject.FindGameObjectWithTag ("Passengers").transform.GetChild (2).transform.position = Vector3.MoveTowards (GameObject.FindGameObjectWithTag ("Passengers").transform.GetChild (2).transform.position, GameObject.FindGameObjectWithTag ("Positions").transform.GetChild (2).transform.position, speed * Time.deltaTime);
		}

		if (pass4 == true)
		{
			GameObject.FindGameObjectWithTag ("Passengers").transform.GetChild (3).transform.position = Vector3.MoveTowards (GameObject.FindGameObjectWithTag ("Passengers").transform.GetChild (3).transform.position, GameObject.FindGameObjectWithTag ("Positions").transform.GetChild (3).transform.position, speed * Time.deltaTime);
		}

		if (pass5 == true)
		{
			GameObject.FindGameObjectWithTag ("Passengers").transform.GetChild (4).transform.position = Vector3.MoveTowards (GameObject.FindGameObjectWithTag ("Passengers").transform.GetChild (4).transform.position, GameObject.FindGameObjectWithTag ("Positions").transform.GetChild (4).transform.position, speed * Time.deltaTime);
		}

		if (pass6 == true)
		{
			GameObject.FindGameObjectWithTag ("Passengers").transform.GetChild (5).transform.position = Vector3.MoveTowards (GameObject.FindGameObjectWithTag ("Passengers").transform.GetChild (5).transform.position, GameObject.FindGameObjectWithTag ("Positions").transform.GetChild (5).transform.position, speed * Time.deltaTime);
		}

		// Because this is an else-if chain, if several camera flags are true, only the camera of
		// the lowest-numbered flag moves.
		if (camLerpP1 == true)
		{
			// Position and rotation use the same factor, so both close the same fraction of their
			// gap in each step.
			fcams[0].transform.position = Vector3.Lerp (fcams[0].transform.position, camLerpPos[0].transform.position, camLerpSpd * Time.deltaTime);
			fcams[0].transform.rotation = Quaternion.Lerp (fcams[0].transform.rotation, camLerpPos[0].transform.rotation, camLerpSpd * Time.deltaTime);
		}
		else if (camLerpP2 == true)
		{
			fcams[1].transform.position = Vector3.Lerp (fcams[1].transform.position, camLerpPos[1].transform.position, camLerpSpd * Time.deltaTime);
			fcams[1].transform.rotation = Quaternion.Lerp (fcams[1].transform.rotation, camLerpPos[1].transform.rotation, camLerpSpd * Time.deltaTime);
		}
		else if (camLerpP3 == true)
		{
			fcams[2].transform.position = Vector3.Lerp (fcams[2].transform.position, camLerpPos[2].transform.position, camLerpSpd * Time.deltaTime);
			fcams[2].transform.rotation = Quaternion.Lerp (fcams[2].transform.rotation, camLerpPos[2].transform.rotation, camLerpSpd * Time.deltaTime);
		}
		else if (camLerpP4 == true)
		{
			fcams[3].transform.position = Vector3.Lerp (fcams[3].transform.position, camLerpPos[3].transform.position, camLerpSpd * Time.deltaTime);
			fcams[3].transform.rotation = Quaternion.Lerp (fcams[3].transform.rotation, camLerpPos[3].transform.rotation, camLerpSpd * Time.deltaTime);
		}
		else if (camLerpP5 == true)
		{
			fcams[4].transform.position = Vector3.Lerp (fcams[4].transform.position, camLerpPos[4].transform.position, camLerpSpd * Time.deltaTime);
			fcams[4].transform.rotation = Quaternion.Lerp (fcams[4].transform.rotation, camLerpPos[4].transform.rotation, camLerpSpd * Time.deltaTime);
		}
		else if (camLerpP6 == true)
		{
			fcams[5].transform.position = Vector3.Lerp (fcams[5].transform.position, camLerpPos[5].transform.position, camLerpSpd * Time.deltaTime);
			fcams[5].transform.rotation = Quaternion.Lerp (fcams[5].transform.rotation, camLerpPos[5].transform.rotation, camLerpSpd * Time.deltaTime);
		}
        else if (camLerpP7 == true)
        {
            fcams[6].transform.position = Vector3.Lerp(fcams[6].transform.position, camLerpPos[6].transform.position, camLerpSpd * Time.deltaTime);
            fcams[6].transform.rotation = Quaternion.Lerp(fcams[6].transform.rotation, camLerpPos[6].transform.rotation, camLerpSpd * Time.deltaTime);
        }
        else if (camLerpP8 == true)
        {
            fcams[7].transform.position = Vector3.Lerp(fcams[7].transform.position, camLerpPos[7].transform.position, camLerpSpd * Time.deltaTime);
            fcams[7].transform.rotation = Quaternion.Lerp(fcams[7].transform.rotation, camLerpPos[7].transform.rotation, camLerpSpd * Time.deltaTime);
        }
        else if (camLerpP9 == true)
        {
            fcams[8].transform.position = Vector3.Lerp(fcams[8].transform.position, camLerpPos[8].transform.position, camLerpSpd * Time.deltaTime);
            fcams[8].transform.rotation = Quaternion.Lerp(fcams[8].transform.rotation, camLerpPos[8].transform.rotation, camLerpSpd * Time.deltaTime);
        }
	}


	/// <summary>
	/// Colliders with any other tag are ignored. The three branches are tested in order, so a level
	/// combination that matches an earlier branch never reaches a later one. Each qualifying entry
	/// repeats its whole branch, which includes scheduling another delayed startCameraLerp and, in
	/// the staggered paths, starting another coroutine.
	/// </summary>
	void OnTriggerEnter(Collider other){

		if (other.tag == ("Respawn") || other.tag == ("Player"))
		{			
            // Whole-group walk for level1 1 or 3, level2 2, or level3 1. Children 0 and 5 use the
            // Animator parameter "walk" and the others use "malewalk", so the passenger Animators
            // must define those names.
            if (GUIManager.Instance.level1 == 1 || GUIManager.Instance.level1 == 3 || GUIManager.Instance.level2 == 2 || GUIManager.Instance.level3 == 1)
            {
                GameObject.FindGameObjectWithTag("Passengers").transform.GetChild(0).GetComponent<Animator>().SetInteger("walk", 1);
                GameObject.FindGameObjectWithTag("Passengers").transform.GetChild(1).GetComponent<Animator>().SetInteger("malewalk", 1);
                GameObject.FindGameObjectWithTag("Passengers").transform.GetChild(2).GetComponent<Animator>().SetInteger("malewalk", 1);
                GameObject.FindGameObjectWithTag("Passengers").transform.GetChild(3).GetComponent<Animator>().SetInteger("malewalk", 1);
                GameObject.FindGameObjectWithTag("Passengers").transform.GetChild(4).GetComponent<Animator>().SetInteger("malewalk", 1);
                GameObject.FindGameObjectWithTag("Passengers").transform.GetChild(5).GetComponent<Animator>().SetInteger("walk", 1);
                // The Animators only play the walk cycle, and walkBool hands the actual movement
                // to FixedUpdate.
                walkBool = true;
                stopTrain = true;
                FluffyUnderware.Curvy.Examples.TrainManager.spdZero = true;
                // All cameras are switched off first, so only the one activated below ends up on.
                cameraActiveOneAtaTime();
                // The camera index must match the flag startCameraLerp later sets: fcams[i] is
                // driven by camLerpP(i+1).
                if (GUIManager.Instance.level1 == 1)
                {
                    fcams[0].SetActive(true);
                }
                else if (GUIManager.Instance.level1 == 3)
                {
                    fcams[2].SetActive(true);
                }
                else if (GUIManager.Instance.level2 == 2)
                {
                    fcams[4].SetActive(true);
                }
                else if (GUIManager.Instance.level3 == 1)
                {
                    fcams[6].SetActive(true);
                }
                // After one second the camera starts gliding; until then it holds its placed pose.
                // Invoke looks the method up by name, so renaming startCameraLerp breaks this
                // without a compile error.
                Invoke("startCameraLerp", 1);
            }
            else if (GUIManager.Instance.level1 == 2 || GUIManager.Instance.level2 == 1 || GUIManager.Instance.level2 == 3 || GUIManager.Instance.level3 == 2)
            {

                // Staggered walk for level1 2, level2 1 or 3, or level3 2. walkBool stays false
                // here, so passengers move only as their pass flags come on.
                print("For level 4:::");
                // StartCoroutine runs releasePassengersInTurn up to its first yield immediately. The
                // first passenger is therefore active and walking before the train-stop flags below
                // are set.
                StartCoroutine(releasePassengersInTurn());
                stopTrain = true;
                FluffyUnderware.Curvy.Examples.TrainManager.spdZero = true;
                cameraActiveOneAtaTime();
                // These use the same pairing as above: fcams[1], [3], [5] and [7] match camLerpP2,
                // P4, P6 and P8 set by startCameraLerp.
                if (GUIManager.Instance.level1 == 2)
                {
                    fcams[1].SetActive(true);
                }
                else if (GUIManager.Instance.level2 == 1)
                {
                    fcams[3].SetActive(true);
                }
                else if (GUIManager.Instance.level2 == 3)
                {
                    fcams[5].SetActive(true);
                }
                else if (GUIManager.Instance.level3 == 2)
                {
                    fcams[7].SetActive(true);
                }
                Invoke("startCameraLerp", 1);
            }
            else if(GUIManager.Instance.level3 == 3)
            {
                // level3 == 3 runs both kinds of walk. The Passengers1 group walks together
                // through walkBool, while releasePassengersInTurn below walks the Passengers group
                // one by one, and fcams[8] pairs with camLerpP9.
                GameObject.FindGameObjectWithTag("Passengers1").transform.GetChild(0).GetComponent<Animator>().SetInteger("walk", 1);
                GameObject.FindGameObjectWithTag("Passengers1").transform.GetChild(1).GetComponent<Animator>().SetInteger("malewalk", 1);
                GameObject.FindGameObjectWithTag("Passengers1").transform.GetChild(2).GetComponent<Animator>().SetInteger("malewalk", 1);
                GameObject.FindGameObjectWithTag("Passengers1").transform.GetChild(3).GetComponent<Animator>().SetInteger("malewalk", 1);
                GameObject.FindGameObjectWithTag("Passengers1").transform.GetChild(4).GetComponent<Animator>().SetInteger("malewalk", 1);
                GameObject.FindGameObjectWithTag("Passengers1").transform.GetChild(5).GetComponent<Animator>().SetInteger("walk", 1);
                walkBool = true;
                stopTrain = true;
                // Invoke only schedules the call, so placing it before cameraActiveOneAtaTime
                // changes nothing: the camera is still on a full second before its glide starts.
                Invoke("startCameraLerp", 1);
                FluffyUnderware.Curvy.Examples.TrainManager.spdZero = true;
                cameraActiveOneAtaTime();
                fcams[8].SetActive(true);
                StartCoroutine(releasePassengersInTurn());
            }

		}
	}


	/// <summary>
	/// Tests level1, then level2, then level3, and sets only the first matching camera flag; if
	/// none matches, no camera moves. For example, level2 == 3 sets camLerpP6, which drives
	/// fcams[5].
	/// </summary>
	public void startCameraLerp(){

        if (GUIManager.Instance.level1 == 1)
        {
            camLerpP1 = true;
        }
        else if (GUIManager.Instance.level1 == 2)
        {
            camLerpP2 = true;
        }
        else if (GUIManager.Instance.level1 == 3)
        {
            camLerpP3 = true;
        }
        else if (GUIManager.Instance.level2 == 1)
        {
            camLerpP4 = true;
        }
        else if (GUIManager.Instance.level2 == 2)
        {
            camLerpP5 = true;
        }
        else if (GUIManager.Instance.level2 == 3)
        {
            camLerpP6 = true;
        }
        else if (GUIManager.Instance.level3 == 1)
        {
            camLerpP7 = true;
        }
        else if (GUIManager.Instance.level3 == 2)
        {
            camLerpP8 = true;
        }
        else if (GUIManager.Instance.level3 == 3)
        {
            camLerpP9 = true;
        }
	}

	/// <summary>
	/// Deactivates every entry in fcams, and callers then activate the one camera for the level. An
	/// empty array does nothing, and a missing entry throws.
	/// </summary>
	public void cameraActiveOneAtaTime()
	{
		foreach (var fCam in fcams) 
		{
			fCam.SetActive (false);
		}
	}

	/// <summary>
	/// Releases the six Passengers children one at a time, two seconds apart: child 0 at once,
	/// child 1 after 2 s, and child 5 after 10 s, and then the coroutine ends. For each child it
	/// sets the pass flag FixedUpdate reads, activates the child and starts its walk animation.
	/// WaitForSeconds uses scaled time, so setting Time.timeScale to 0 also holds the release.
	/// </summary>
	IEnumerator releasePassengersInTurn()
	{
		pass1 = true;
		GameObject.FindGameObjectWithTag ("Passengers").transform.GetChild (0).gameObject.SetActive (true);
		GameObject.FindGameObjectWithTag ("Passengers").transform.GetChild (0).GetComponent<Animator> ().SetInteger ("walk", 1);
		yield return new WaitForSeconds (2f);
		pass2 = true;
		GameObject.FindGameObjectWithTag ("Passengers").transform.GetChild (1).gameObject.SetActive (true);
		GameObject.FindGameObjectWithTag ("Passengers").transform.GetChild (1).GetComponent<Animator> ().SetInteger ("malewalk", 1);
		yield return new WaitForSeconds (2f);
		pass3 = true;
		GameObject.FindGameObjectWithTag ("Passengers").transform.GetChild (2).gameObject.SetActive (true);
		GameObject.FindGameObjectWithTag ("Passengers").transform.GetChild (2).GetComponent<Animator> ().SetInteger ("malewalk", 1);
		yield return new WaitForSeconds (2f);
		pass4 = true;
		GameObject.FindGameObjectWithTag ("Passengers").transform.GetChild (3).gameObject.SetActive (true);
		GameObject.FindGameObjectWithTag ("Passengers").transform.GetChild (3).GetComponent<Animator> ().SetInteger ("malewalk", 1);
		yield return new WaitForSeconds (2f);
		pass5 = true;
		GameObject.FindGameObjectWithTag ("Passengers").transform.GetChild (4).gameObject.SetActive (true);
		GameObject.FindGameObjectWithTag ("Passengers").transform.GetChild (4).GetComponent<Animator> ().SetInteger ("malewalk", 1);
		yield return new WaitForSeconds (2f);
		// No flag is cleared afterwards, so each passenger keeps walking until it reaches its
		// marker and then stays there.
		pass6 = true;
		GameObject.FindGameObjectWithTag ("Passengers").transform.GetChild (5).gameObject.SetActive (true);
		GameObject.FindGameObjectWithTag ("Passengers").transform.GetChild (5).GetComponent<Animator> ().SetInteger ("walk", 1);


	}

}
