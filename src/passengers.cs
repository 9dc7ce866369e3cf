/*
 * Handles trigger hits for passenger objects and counts arrivals in the static
 * levelCompleteTrigger.counter, which all instances share. Whether a hit counts depends on the
 * collider's tag and, for stop points, on the GUIManager level values. When the counter reaches 6
 * or 12, camera lerp flags are cleared. The level completion screen is then shown after 1.5
 * seconds, and 1500 is added to the totalscore stored in PlayerPrefs.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;

using GoogleMobileAds.Api;

public class passengers : MonoBehaviour
{

	/// <summary>
	/// Set to 1500 whenever a threshold is reached and reset to 0 in Start. It holds the latest
	/// level's award, not a running total.
	/// </summary>
	public static int levelscore = 0;
	/// <summary>
	/// Each Awake overwrites this, so with several passengers in a scene it refers to whichever
	/// woke last.
	/// </summary>
	public static passengers instance;
	static Dictionary<string, int> gw;

	void Awake()
	{
		instance = this;
	}

	void Start () {

        // Every passenger instance runs Start, and each one zeroes the shared static value.
        levelscore = 0;

	}
	
	void Update () {
	

	}


	/// <summary>
	/// Called by name through Invoke after 1.5 seconds, so the completion screen appears after a
	/// short pause.
	/// </summary>
	public void levelComplete()
	{
		
		GUIManager.Instance.LevelComplete();

	}

	/// <summary>
	/// Each counting case below adds one to the shared counter and then tests it with ==. Only the
	/// hit that reaches exactly 6 or 12 triggers completion. A tag that matches no case does
	/// nothing.
	/// </summary>
	public void OnTriggerEnter(Collider other)
	{
		switch (other.gameObject.tag)
		{
		case "walkAnimStop":
		
					// A stop point counts only for these level values: level1 at 1 or 3, level2 at
					// 2, or level3 at 1. The passenger is deactivated so it cannot trigger again.
					if (GUIManager.Instance.level1==1 || GUIManager.Instance.level1==3 || GUIManager.Instance.level2==2 || GUIManager.Instance.level3==1) {
							levelCompleteTrigger.counter ++;
							this.gameObject.SetActive(false);
		
							// Completing from a stop point clears the odd numbered camera lerp
							// flags, while the pass cases clear the even numbered ones.
							if (levelCompleteTrigger.counter == 6) {
									levelCompleteTrigger.walkBool = false;
									levelCompleteTrigger.camLerpP1=false;
									levelCompleteTrigger.camLerpP3=false;
									levelCompleteTrigger.camLerpP5=false;
									levelCompleteTrigger.camLerpP7=false;
									Invoke ("levelComplete", 1.5f);
									levelscore=1500;
									// GetInt returns 0 when the key is missing. A saved 3000
									// becomes 4500.
									PlayerPrefs.SetInt("totalscore",PlayerPrefs.GetInt("totalscore")+levelscore);

			
			}
			}
			
											// A separate check from the one above. With level3 at
											// 3, a stop point only counts and deactivates itself,
											// and no completion is tested here.
											if (GUIManager.Instance.level3==3) {
					levelCompleteTrigger.counter ++;
					this.gameObject.SetActive(false);

					}
		break;
		
			

		// Each pass case animates the child of the Passengers object whose index is its number
		// minus one. Children 0 and 5 use the walk parameter; the others use malewalk.
		case "pass1":


			levelCompleteTrigger.counter ++;
			GameObject.FindGameObjectWithTag("Passengers").transform.GetChild(0).
				GetComponent<Animator>().SetInteger("walk", 2);
			levelCompleteTrigger.pass1 = false;

			if (levelCompleteTrigger.counter == 6) {
				levelCompleteTrigger.camLerpP2=false;
				levelCompleteTrigger.camLerpP4=false;
				levelCompleteTrigger.camLerpP6=false;
				levelCompleteTrigger.camLerpP8=false;


					Invoke ("levelComplete", 1.5f);
					levelscore=1500;
					PlayerPrefs.SetInt("totalscore",PlayerPrefs.GetInt("totalscore")+levelscore);
			
			}
			// Second threshold: at 12 only camLerpP9 is cleared before the same delayed completion
			// and award.
			if (levelCompleteTrigger.counter == 12) {
				levelCompleteTrigger.camLerpP9=false;
				Invoke ("levelComplete", 1.5f);
				levelscore=1500;
				PlayerPrefs.SetInt("totalscore",PlayerPrefs.GetInt("totalscore")+levelscore);
			}
			break;
		
		// pass2 through pass6 repeat pass1, each with its own child index, flag and animator
		// parameter.
		case "pass2":


					levelCompleteTrigger.counter ++;
					GameObject.FindGameObjectWithTag("Passengers").transform.GetChild(1).
					GetComponent<Animator>().SetInteger("malewalk", 2);
					levelCompleteTrigger.pass2 = false;

					if (levelCompleteTrigger.counter == 6) {   // Completed Each Level



						levelCompleteTrigger.camLerpP2=false;
						levelCompleteTrigger.camLerpP4=false;
						levelCompleteTrigger.camLerpP6=false;
						levelCompleteTrigger.camLerpP8=false;

		
		
						Invoke ("levelComplete", 1.5f);
						levelscore=1500;
						PlayerPrefs.SetInt("totalscore",PlayerPrefs.GetInt("totalscore")+levelscore);
					
					}
				if (levelCompleteTrigger.counter == 12) {
				levelCompleteTrigger.camLerpP9=false;
				Invoke ("levelComplete", 1.5f);
				levelscore=1500;
				PlayerPrefs.SetInt("totalscore",PlayerPrefs.GetInt("totalscore")+levelscore);
			}
			break;
		

		case "pass3":



					levelCompleteTrigger.counter ++;
					GameObject.FindGameObjectWithTag("Passengers").transform.GetChild(2).
					GetComponent<Animator>().SetInteger("malewalk", 2);
					levelCompleteTrigger.pass3 = false;

					if (levelCompleteTrigger.counter == 6) {

						levelCompleteTrigger.camLerpP2=false;
						levelCompleteTrigger.camLerpP4=false;
						levelCompleteTrigger.camLerpP6=false;
						levelCompleteTrigger.camLerpP8=false;
		
		
						Invoke ("levelComplete", 1.5f);
						levelscore=1500;
						PlayerPrefs.SetInt("totalscore",PlayerPrefs.GetInt("totalscore")+levelscore);
					
					}
			if (levelCompleteTrigger.counter == 12) {
				levelCompleteTrigger.camLerpP9=false;
				Invoke ("levelComplete", 1.5f);
				levelscore=1500;
				PlayerPrefs.SetInt("totalscore",PlayerPrefs.GetInt("totalscore")+levelscore);
			}
			break;
		
		case "pass4":
					levelCompleteTrigger.counter ++;
					GameObject.FindGameObjectWithTag("Passengers").transform.GetChild(3).
					GetComponent<Animator>().SetInteger("malewalk", 2);
					levelCompleteTrigger.pass4 = false;

					if (levelCompleteTrigger.counter == 6) {

						levelCompleteTrigger.camLerpP2=false;
						levelCompleteTrigger.camLerpP4=false;
						levelCompleteTrigger.camLerpP6=false;
						levelCompleteTrigger.camLerpP8=false;
		
		
						Invoke ("levelComplete", 1.5f);
						levelscore=1500;
						PlayerPrefs.SetInt("totalscore",PlayerPrefs.GetInt("totalscore")+levelscore);
					
					}
		if (levelCompleteTrigger.counter == 12) {
			levelCompleteTrigger.camLerpP9=false;
			Invoke ("levelComplete", 1.5f);
			levelscore=1500;
			PlayerPrefs.SetInt("totalscore",PlayerPrefs.GetInt("totalscore")+levelscore);
		}
			break;
		

		case "pass5":


					levelCompleteTrigger.counter ++;
					GameObject.FindGameObjectWithTag("Passengers").transform.GetChild(4).
					GetComponent<Animator>().SetInteger("malewalk", 2);
					levelCompleteTrigger.pass5 = false;

					if (levelCompleteTrigger.counter == 6) {

						levelCompleteTrigger.camLerpP2=false;
						levelCompleteTrigger.camLerpP4=false;
						levelCompleteTrigger.camLerpP6=false;
						levelCompleteTrigger.camLerpP8=false;
		
		
						Invoke ("levelComplete", 1.5f);
						levelscore=1500;
						PlayerPrefs.SetInt("totalscore",PlayerPrefs.GetInt("totalscore")+levelscore);
					
					}
		if (levelCompleteTrigger.counter == 12) {
			levelCompleteTrigger.camLerpP9=false;
			Invoke ("levelComplete", 1.5f);
			levelscore=1500;
			PlayerPrefs.SetInt("totalscore",PlayerPrefs.GetInt("totalscore")+levelscore);
		}
			break;
		

		case "pass6":


					levelCompleteTrigger.counter ++;
					GameObject.FindGameObjectWithTag("Passengers").transform.GetChild(5).
					GetComponent<Animator>().SetInteger("walk", 2);
					levelCompleteTrigger.pass6 = false;

					if (levelCompleteTrigger.counter == 6) {

						levelCompleteTrigger.camLerpP2=false;
						levelCompleteTrigger.camLerpP4=false;
						levelCompleteTrigger.camLerpP6=false;
						levelCompleteTrigger.camLerpP8=false;
		
		
						Invoke ("levelComplete", 1.5f);
						levelscore=1500;
						PlayerPrefs.SetInt("totalscore",PlayerPrefs.GetInt("totalscore")+levelscore);
					
					}
			
			// The same 12 threshold as in the other pass cases, so whichever passenger arrives
			// twelfth ends the run.
			if (levelCompleteTrigger.counter == 12) {
				levelCompleteTrigger.camLerpP9=false;
				Invoke ("levelComplete", 1.5f);
				levelscore=1500;
				PlayerPrefs.SetInt("totalscore",PlayerPrefs.GetInt("totalscore")+levelscore);
			}
			break;


				
		}
	}

    
	
}
