/*
 * Drives the game's menus, showroom, level unlocks and point purchases from one component that the
 * UI buttons call into. Each button handler sets GameManager.Instance.mainstate, plus fields such
 * as the mission flags, level numbers and lerp flags, and often loads a scene; Update then reacts
 * each frame by switching the visible panel, easing the showroom camera and swapping train models.
 * Progress and purchases live in PlayerPrefs ("levellockedN", "trainXXkbuy", "totalscore",
 * "Removeads"), so Start and Update rebuild lock and purchase widgets from those keys rather than
 * from fields. Awake must run before any other script reads Instance, and every Inspector
 * reference must be assigned before Start, which dereferences them all.
 */
using UnityEngine;
using FluffyUnderware.Curvy.Examples;
using FluffyUnderware.Curvy.Controllers;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class GUIManager : MonoBehaviour
{
	/// <summary>
	/// Set in Awake, so Instance is null until this component wakes; if several copies wake, the
	/// last one to run Awake wins.
	/// </summary>
	static GUIManager instance;
	public static GUIManager Instance { get { return instance; } }
	/// <summary>
	/// Panels that Update shows one at a time, matching the current GameManager state.
	/// </summary>
	public GameObject mainMenuObj, gameHUDObj, levelsObj, pauseObj, gameOverObj, levelCompleteObj, howToPlayObj, quitObj;
	/// <summary>
	/// After any Level loader runs, exactly one of these is true; Start and OnMainMenu clear all
	/// three.
	/// </summary>
	public bool  MissionNumber1 , MissionNumber2 , MissionNumber3;

	/// <summary>
	/// Level number inside missions 1, 2 and 3, or 0 when that mission is not the one being played.
	/// OnNextLevel and LevelComplete read them to decide what to unlock; for example level1 == 3
	/// writes "levellocked4" and opens mission 2.
	/// </summary>
	public int level1, level2, level3;


	/// <summary>
	/// Each bool mirrors whether camera1, camera2 or camera3 last activated the matching camera
	/// object; the three methods keep exactly one of them true.
	/// </summary>
	public GameObject Cam1; public bool cam1;
	public GameObject Cam2; public bool cam2;
	public GameObject Cam3; public bool cam3;
	public GameObject SelectLevel1, SelectLevel2, SelectLevel3, SelectTrain;

	/// <summary>
	/// TrainMenuNumber is the showroom stand, from 1 to 4. The plus and minus buttons are disabled
	/// at the ends so it stays in that range.
	/// </summary>
	public int TrainMenuNumber, SelectedTrain;
	/// <summary>
	/// Plus and minus buttons of the showroom; their interactable state is what bounds
	/// TrainMenuNumber.
	/// </summary>
	public GameObject TrainMenuPlus, TrainMenuMinus;

	/// <summary>
	/// Showroom models for stands 1 to 4, swapped by Update in scene 1; Train2 to Train4 also carry
	/// the Buttons that Update makes interactable once the matching train is bought.
	/// </summary>
	public GameObject Train1 , Train2 , Train3 , Train4;


	public GameObject loadingscreen;
	/// <summary>
	/// True while a pause, game over, level complete or loading panel is up, false in game and
	/// menu; Update and several handlers keep it in step with the state.
	/// </summary>
	public bool pause;

	/// <summary>
	/// Lock overlays, each hidden once its "levellockedN" key holds N (2 and 3 for mission 1
	/// levels, 4 for mission 2, 5 and 6 for its levels, 7 for mission 3, 8 and 9 for its levels).
	/// </summary>
	public GameObject mission2Lock, mission3Lock, level2lock, level3lock, level5lock, level6lock, level8lock, level9lock;
	public float timeDelay;
	public bool reopenLevelSelect, backToMainMenu;
	/// <summary>
	/// Receives product ids through Purchase; the outcome is handled there, not here.
	/// </summary>
	public InappPurchases inapp;
	/// <summary>
	/// Refreshed from the "totalscore" key every frame in Update and after each purchase in
	/// selectbutton.
	/// </summary>
	public Text totalscore;
	public int totalscoreint;
	/// <summary>
	/// Buy, select and lock widgets for the priced trains: the 15k set belongs to stand 2, 20k to
	/// stand 3 and 25k to stand 4.
	/// </summary>
	public GameObject buy15k, buy20k ,buy25k;
	public GameObject select15k, select20k ,select25k;
	public GameObject lock15k, lock20k ,lock25k;

	/// <summary>
	/// Camera that Update eases toward one of the four anchor objects chosen by the lerp flags.
	/// </summary>
	public GameObject lerpcamera;
	public GameObject lerpPos1;
	public GameObject lerpPos2;
	public GameObject lerpPos3;
	public GameObject lerpPos4;

	/// <summary>
	/// Static, so any script can read them; Update only moves the camera when exactly one is true,
	/// and with all four false the camera stays where it is.
	/// </summary>
	public static bool lerpP1, lerpP2, lerpP3, lerpP4;
	public GameObject cashnotenoughpanel;
	public GameObject watchvideoerrorpanel;


	/// <summary>
	/// Last stand shown by Update; -1 can never equal a stand, so the first frame in scene 1 always
	/// applies one.
	/// </summary>
	private int oldtrainnumber = -1;
	private void Awake()
	{
		instance = this;
	}
	/// <summary>
	/// Resets session fields, snaps the showroom camera to stand 1 and hides the lock overlay of
	/// every level whose unlock key is already saved.
	/// </summary>
	private void Start()
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so ads show until "Removeads" is saved
		// with another value; every ad call in this class uses the same check.
		if (PlayerPrefs.GetInt("Removeads") == 0) {
			AdsManager.Instance.showBanner();
		}
		timeDelay = 10;

		Cam1.SetActive(true);
		cam1 = true;
		cam2 = false;
		cam3 = false;
		MissionNumber1 = false;
		MissionNumber2 = false;
		MissionNumber3 = false;

		lerpP1 = false;
		lerpP2 = false;
		lerpP3 = false;
		lerpP4 = false;


		pause = false;
		reopenLevelSelect = false;
		backToMainMenu = false;

		// Snapping, not easing, puts the camera at stand 1 on the first frame; with every lerp
		// flag false, Update leaves it there until TrainPlus or TrainMinus sets a flag.
		lerpcamera.transform.position = lerpPos1.transform.position;
		lerpcamera.transform.rotation = lerpPos1.transform.rotation;


		TrainMenuNumber = 1;

		// TrainMenuNumber was set to 1 on the line above, so this block always runs. It hides the
		// purchase widgets and disables the minus button at the first stand.
		if (TrainMenuNumber == 1) {
			buy15k.SetActive (false);
			buy20k.SetActive (false);
			buy25k.SetActive (false);

			lock15k.SetActive (false);
			lock20k.SetActive (false);
			lock25k.SetActive (false);
			TrainMenuMinus.GetComponent<Button> ().interactable = false;
		}

		// A missing key reads as 0, which is below every threshold, so a fresh install keeps all
		// locks shown. A saved 2 here hides only level2lock.
		if (PlayerPrefs.GetInt("levellocked2", 0) >= 2)
		{
			level2lock.SetActive(false);
		}

		if (PlayerPrefs.GetInt("levellocked3", 0) >= 3)
		{
			level3lock.SetActive(false);
		}

		if (PlayerPrefs.GetInt("levellocked4", 0) >= 4)
		{
			mission2Lock.SetActive(false);
		}


		if (PlayerPrefs.GetInt("levellocked5", 0) >= 5)
		{
			level5lock.SetActive(false);
		}

		if (PlayerPrefs.GetInt("levellocked6", 0) >= 6)
		{
			level6lock.SetActive(false);
		}


		if (PlayerPrefs.GetInt("levellocked7", 0) >= 7)
		{
			mission3Lock.SetActive(false);
		}

		if (PlayerPrefs.GetInt("levellocked8", 0) >= 8)
		{
			level8lock.SetActive(false);
		}


		if (PlayerPrefs.GetInt("levellocked9", 0) >= 9)
		{
			level9lock.SetActive(false);
		}





	}

	/// <summary>
	/// Asks the ad manager for its quit hook unless ads were removed, then moves to QUIT, which
	/// Update answers by showing quitObj.
	/// </summary>
	public void forQuit()
	{
		if (PlayerPrefs.GetInt("Removeads") == 0) {
			AdsManager.Instance.Levelquit ();
		}
		GameManager.Instance.mainstate = GameManager.MainStates.QUIT;
	}

	/// <summary>
	/// Starts the purchase of the "removeads" product; setting the "Removeads" key is left to the
	/// purchase code.
	/// </summary>
	public void RemoveAdds()
	{
		inapp.Purchase("removeads");
	}
	public void unlocklevel()
	{
		inapp.Purchase("unlocklevels");
	}
	public void Horn()
	{
		// Plays entry 5 of SoundManager.Instance.s1.
		SoundManager.Instance.s1[5].Play();
	}
	public void OnHowToPlay()
	{
		GameManager.Instance.mainstate = GameManager.MainStates.HOWTOPLAY;
	}
	/// <summary>
	/// Returning to the menu reloads scene 1 and clears all level and mission progress for this
	/// session. backToMainMenu asks Update to finish the move to the menu if scene 0 is the one that
	/// gets loaded.
	/// </summary>
	public void OnMainMenu()
	{
		
		if (PlayerPrefs.GetInt("Removeads") == 0) {
			AdsManager.Instance.ShowInterstitial ();
		}
		// The LevelManager canvas is hidden before the load; OnRestart is the handler that turns
		// it back on.
		LevelManager.Instance.Canvas.SetActive (false);

		reopenLevelSelect = true;
		pause = true;
		backToMainMenu = true;
		// SceneManager.LoadScene finishes on the next frame, so the resets below still run in this
		// same call.
		SceneManager.LoadScene(1);
		level1 = 0;
		level2 = 0;
		level3 = 0;

		MissionNumber1 = false;
		MissionNumber2 = false;
		MissionNumber3 = false;

		// The showroom goes back to stand 1, as in Start, so this block always runs: plus is
		// enabled, minus disabled and the widgets cleared.
		TrainMenuNumber = 1;
		// Plus may have been disabled at stand 4, so it is enabled again before returning to stand
		// 1.
		TrainMenuPlus.GetComponent<Button>().interactable = true;
		if (TrainMenuNumber == 1) {
			buy15k.SetActive (false);
			buy20k.SetActive (false);
			buy25k.SetActive (false);

			lock15k.SetActive (false);
			lock20k.SetActive (false);
			lock25k.SetActive (false);

			select15k.SetActive (false);
			select20k.SetActive (false);
			select25k.SetActive (false);
			TrainMenuMinus.GetComponent<Button> ().interactable = false;
		}
	}
	public void OnShare()
	{
		// Passes a title and store link to SocialNetworks.ShareURL.
		SocialNetworks.ShareURL ("Railbus Train Simulator", "https://play.google.com/store/apps/details?id=com.example.traingame");
	}
	public void OnMoreApps()
	{
		Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000");
	}
	public void OnLikeUs()
	{
		Application.OpenURL("https://web.facebook.com/placeholder-page/");
	}
	/// <summary>
	/// Restores normal time, as OnRestart, OnNextLevel and menu also do, so the game runs at full
	/// speed whatever changed Time.timeScale before.
	/// </summary>
	public void OnResume()
	{
		Time.timeScale = 1;
		GameManager.Instance.mainstate = GameManager.MainStates.GAME;
		pause = false;
	}
	/// <summary>
	/// Zeroes TrainManager.t and enters PAUSE; Update then shows pauseObj, sets m1[0] volume to 0
	/// and sets pause.
	/// </summary>
	public void OnPause()
	{
		if (PlayerPrefs.GetInt("Removeads") == 0) {
			AdsManager.Instance.Levelpaused ();
		}

		TrainManager.t = 0;
		GameManager.Instance.mainstate = GameManager.MainStates.PAUSE;
	}

	/// <summary>
	/// Moves one stand right: the new TrainMenuNumber chooses which lerp flag is set, so Update
	/// eases the camera there, and which price's buy, lock and select widgets show. Example: from
	/// stand 3 a press gives 4, sets lerpP4, shows the 25k widgets and disables plus.
	/// </summary>
	public void TrainPlus()
	{
		TrainMenuNumber = TrainMenuNumber + 1;

		if (TrainMenuNumber == 1) {
			lerpP1 = true;
			lerpP2 = false;
			lerpP3 = false;
			lerpP4 = false;
			buy15k.SetActive (false);
			buy20k.SetActive (false);
			buy25k.SetActive (false);

			lock15k.SetActive (false);
			lock20k.SetActive (false);
			lock25k.SetActive (false);

			select15k.SetActive (false);
			select20k.SetActive (false);
			select25k.SetActive (false);

		}


		// Stand 4 is the last, so plus is disabled here, which keeps TrainMenuNumber at 4 or
		// below.
		if (TrainMenuNumber == 4) {
			print ("when train no 4 clicked");

			lerpP1 = false;
			lerpP2 = false;
			lerpP3 = false;
			lerpP4 = true;

			TrainMenuPlus.GetComponent<Button>().interactable = false;
			TrainMenuMinus.GetComponent<Button>().interactable = true;
			buy15k.SetActive (false);
			buy20k.SetActive (false);
			buy25k.SetActive (true);

			lock15k.SetActive (false);
			lock20k.SetActive (false);
			lock25k.SetActive (true);

			select15k.SetActive (false);
			select20k.SetActive (false);
			select25k.SetActive (true);
		}
		// Reaching stand 2 from stand 1 is the first point where minus must work again.
		if (TrainMenuNumber == 2) {
			lerpP1 = false;
			lerpP2 = true;
			lerpP3 = false;
			lerpP4 = false;
			buy15k.SetActive (true);
			buy20k.SetActive (false);
			buy25k.SetActive (false);

			lock15k.SetActive (true);
			lock20k.SetActive (false);
			lock25k.SetActive (false);

			select15k.SetActive (true);
			select20k.SetActive (false);
			select25k.SetActive (false);
			TrainMenuMinus.GetComponent<Button>().interactable = true;
		}
		if (TrainMenuNumber == 3)
		{
			lerpP1 = false;
			lerpP2 = false;
			lerpP3 = true;
			lerpP4 = false;
			buy15k.SetActive(false);
			buy20k.SetActive(true);
			buy25k.SetActive(false);

			lock15k.SetActive(false);
			lock20k.SetActive(true);
			lock25k.SetActive(false);

			select15k.SetActive(false);
			select20k.SetActive(true);
			select25k.SetActive(false);
			TrainMenuMinus.GetComponent<Button>().interactable = true;
		}
	}
	/// <summary>
	/// Moves one stand left, mirroring TrainPlus: stand 1 hides all priced widgets and disables
	/// minus, while stands 2 and 3 re-enable plus. Decrementing inside 1 to 4 cannot give 4, so
	/// there is no stand 4 branch.
	/// </summary>
	public void TrainMinus()
	{
		TrainMenuNumber = TrainMenuNumber - 1;

		if (TrainMenuNumber == 1)
		{
			lerpP1 = true;
			lerpP2 = false;
			lerpP3 = false;
			lerpP4 = false;
			TrainMenuPlus.GetComponent<Button>().interactable = true;
			TrainMenuMinus.GetComponent<Button>().interactable = false;

			buy15k.SetActive (false);
			buy20k.SetActive (false);
			buy25k.SetActive (false);

			lock15k.SetActive (false);
			lock20k.SetActive (false);
			lock25k.SetActive (false);

			select15k.SetActive (false);
			select20k.SetActive (false);
			select25k.SetActive (false);
		}




		if (TrainMenuNumber == 3)
		{
			TrainMenuPlus.GetComponent<Button>().interactable = true;
			lerpP1 = false;
			lerpP2 = false;
			lerpP3 = true;
			lerpP4 = false;
			buy15k.SetActive(false);
			buy20k.SetActive(true);
			buy25k.SetActive(false);

			lock15k.SetActive(false);
			lock20k.SetActive(true);
			lock25k.SetActive(false);

			select15k.SetActive(false);
			select20k.SetActive(true);
			select25k.SetActive(false);
		}
		if (TrainMenuNumber == 2)
		{
			TrainMenuPlus.GetComponent<Button>().interactable = true;
			lerpP1 = false;
			lerpP2 = true;
			lerpP3 = false;
			lerpP4 = false;
			buy15k.SetActive(true);
			buy20k.SetActive(false);
			buy25k.SetActive(false);

			lock15k.SetActive(true);
			lock20k.SetActive(false);
			lock25k.SetActive(false);

			select15k.SetActive(true);
			select20k.SetActive(false);
			select25k.SetActive(false);
		}
	}
	/// <summary>
	/// Resets time to normal and returns to MENU, where Update shows the main menu and restores
	/// m1[0] volume.
	/// </summary>
	public void menu()
	{
		Time.timeScale = 1;
		GameManager.Instance.mainstate = GameManager.MainStates.MENU;
	}
	/// <summary>
	/// Hides the level list and goes back to the train choice; Update's TRAIN branch then shows
	/// SelectTrain.
	/// </summary>
	public void menu_modeSelection()
	{
		levelsObj.SetActive(false);
		GameManager.Instance.mainstate = GameManager.MainStates.TRAIN;
	}

	public void missioncancel()
	{
		GameManager.Instance.mainstate = GameManager.MainStates.TRAIN;
	}

	/// <summary>
	/// Closes all three level pickers and returns to the level list; Update's Escape handling calls
	/// this from LEVEL1, LEVEL2 and LEVEL3.
	/// </summary>
	public void levelcancel()
	{
		SelectLevel1.SetActive (false);
		SelectLevel2.SetActive (false);
		SelectLevel3.SetActive (false);
		GameManager.Instance.mainstate = GameManager.MainStates.LEVELS;
	}
	public void Quit()
	{
		Application.Quit();
	}
	public void OnNoQuit()
	{
		GameManager.Instance.mainstate = GameManager.MainStates.MENU;
	}
	/// <summary>
	/// Loads scene 1 in LOADING state and stores the unlock earned by the level just played.
	/// Because LoadScene completes on the next frame, Application.loadedLevel below still reports
	/// the scene being left.
	/// </summary>
	public void OnNextLevel()
	{
		Time.timeScale = 1;
		SceneManager.LoadScene(1);
		GameManager.Instance.mainstate = GameManager.MainStates.LOADING;

		reopenLevelSelect = true;

		// At most one of these checks matches, since every Level loader leaves only one level
		// number nonzero. Example: finishing mission 1, level 2 in scene 2 writes "levellocked3" =
		// 3 and hides level3lock. level3 == 3 has no entry, so the last level unlocks nothing.
		if (Application.loadedLevel == 2 && level1 == 1)
		{
			PlayerPrefs.SetInt("levellocked2", 2);
			level2lock.SetActive(false);
		}
		if (Application.loadedLevel == 2 && level1 == 2)
		{
			PlayerPrefs.SetInt("levellocked3", 3);
			level3lock.SetActive(false);
		}
		if (Application.loadedLevel == 2 && level1 == 3)
		{
			PlayerPrefs.SetInt("levellocked4", 4);
			mission2Lock.SetActive(false);
		}

		if (Application.loadedLevel == 2 && level2 == 1)
		{
			PlayerPrefs.SetInt("levellocked5", 5);
			level5lock.SetActive(false);
		}
		if (Application.loadedLevel == 2 && level2 == 2)
		{
			PlayerPrefs.SetInt("levellocked6", 6);
			level6lock.SetActive(false);
		}
		if (Application.loadedLevel == 2 && level2 == 3)
		{
			PlayerPrefs.SetInt("levellocked7", 7);
			mission3Lock.SetActive(false);
		}

		if (Application.loadedLevel == 2 && level3 == 1)
		{
			PlayerPrefs.SetInt("levellocked8", 8);
			level8lock.SetActive(false);
		}
		if (Application.loadedLevel == 2 && level3 == 2)
		{
			PlayerPrefs.SetInt("levellocked9", 9);
			level9lock.SetActive(false);
		}



	}

	/// <summary>
	/// price must be 15000, 20000 or 25000; any other value does nothing. The price is taken from
	/// the saved points, which must be at least the price, and the train is then saved as bought
	/// with the value 2; otherwise the not-enough-points panel opens.
	/// </summary>
	public void selectbutton(int price)
	{
		if (price == 15000) {
			if (PlayerPrefs.GetInt ("totalscore") >= 15000) {
				// Example: 18000 saved and price 15000 leaves 3000, which the label shows, and
				// "train15kbuy" becomes 2; from the next Update on, the 15k widgets stay hidden
				// and the Train2 button is interactable.
				PlayerPrefs.SetInt ("totalscore", PlayerPrefs.GetInt ("totalscore") - 15000);
				totalscore.text = (PlayerPrefs.GetInt ("totalscore")).ToString ();
				PlayerPrefs.SetInt ("train15kbuy", 2);
			} else {
				// Points are left untouched; the panel stays open until closecasherrorpanel hides
				// it.
				cashnotenoughpanel.SetActive (true);

			}
		} else if(price == 20000){
			if (PlayerPrefs.GetInt ("totalscore") >= 20000) {
				PlayerPrefs.SetInt ("totalscore", PlayerPrefs.GetInt ("totalscore") - 20000);
				totalscore.text = (PlayerPrefs.GetInt ("totalscore")).ToString ();
				PlayerPrefs.SetInt ("train20kbuy", 2);
			} else {
				cashnotenoughpanel.SetActive (true);

			}
		}
		else if(price == 25000){
			if (PlayerPrefs.GetInt ("totalscore") >= 25000) {
				PlayerPrefs.SetInt ("totalscore", PlayerPrefs.GetInt ("totalscore") - 25000);
				totalscore.text = (PlayerPrefs.GetInt ("totalscore")).ToString ();
				PlayerPrefs.SetInt ("train25kbuy", 2);
			} else {
				cashnotenoughpanel.SetActive (true);

			}
		}


	}


	public void closecasherrorpanel()
	{
		cashnotenoughpanel.SetActive (false);
	}






	/// <summary>
	/// Records train 1 as chosen, shows the level list and enables the camera on the object tagged
	/// "Finish". That object must exist and carry a Camera, or the chained call throws.
	/// </summary>
	public void SelectTrain1()
	{
		SelectedTrain = 1;

		levelsObj.SetActive(true);
		SelectTrain.SetActive(false);


		GameManager.Instance.mainstate = GameManager.MainStates.LEVELS;
		GameObject.FindGameObjectWithTag("Finish").GetComponent<Camera>().enabled = true;
	}
	/// <summary>
	/// Same as SelectTrain1 for train 2.
	/// </summary>
	public void SelectTrain2()
	{
		SelectedTrain = 2;

		levelsObj.SetActive(true);
		SelectTrain.SetActive(false);



		GameManager.Instance.mainstate = GameManager.MainStates.LEVELS;
		GameManager.Instance.mainstate = GameManager.MainStates.LEVELS;
		GameObject.FindGameObjectWithTag("Finish").GetComponent<Camera>().enabled = true;
	}
	/// <summary>
	/// Same as SelectTrain1 for train 3.
	/// </summary>
	public void SelectTrain3()
	{
		SelectedTrain = 3;

		levelsObj.SetActive(true);
		SelectTrain.SetActive(false);



		GameManager.Instance.mainstate = GameManager.MainStates.LEVELS;
		GameManager.Instance.mainstate = GameManager.MainStates.LEVELS;
		GameObject.FindGameObjectWithTag("Finish").GetComponent<Camera>().enabled = true;
	}
	/// <summary>
	/// Same as SelectTrain1 for train 4.
	/// </summary>
	public void SelectTrain4()
	{
		SelectedTrain = 4;

		levelsObj.SetActive(true);
		SelectTrain.SetActive(false);
	

		GameManager.Instance.mainstate = GameManager.MainStates.LEVELS;
		GameManager.Instance.mainstate = GameManager.MainStates.LEVELS;
		GameObject.FindGameObjectWithTag("Finish").GetComponent<Camera>().enabled = true;
	}





	/// <summary>
	/// Opens mission 1's level picker; Update's LEVEL1 branch keeps it shown while the state lasts.
	/// </summary>
	public void mission1()
	{


		GameManager.Instance.mainstate = GameManager.MainStates.LEVEL1;

		SelectLevel1.SetActive (true);
		SelectLevel2.SetActive (false);
		SelectLevel3.SetActive (false);




	}

	/// <summary>
	/// Opens mission 2's level picker under the LEVEL2 state.
	/// </summary>
	public void mission2()
	{



		GameManager.Instance.mainstate = GameManager.MainStates.LEVEL2;

		SelectLevel1.SetActive (false);
		SelectLevel2.SetActive (true);
		SelectLevel3.SetActive (false);



	}

	/// <summary>
	/// Opens mission 3's level picker under the LEVEL3 state.
	/// </summary>
	public void mission3()
	{


		GameManager.Instance.mainstate = GameManager.MainStates.LEVEL3;

		SelectLevel1.SetActive (false);
		SelectLevel2.SetActive (false);
		SelectLevel3.SetActive (true);

	}

	public void OnRestart ()
	{
		Time.timeScale = 1;
		// The active scene's build index reloads the level being played; Single mode replaces
		// every loaded scene.
		int levelToReload = SceneManager.GetActiveScene().buildIndex;
		SceneManager.LoadScene(levelToReload,LoadSceneMode.Single);
		GameManager.Instance.mainstate = GameManager.MainStates.GAME;

		pause = false;
		// Turns the LevelManager canvas back on after OnMainMenu may have hidden it.
		LevelManager.Instance.Canvas.SetActive (true);
	}

	/// <summary>
	/// Stores the unlock as soon as the level is won, using the same table as OnNextLevel, then
	/// shows the level complete panel in a paused state.
	/// </summary>
	public void LevelComplete()
	{
		

		reopenLevelSelect = true;
		TrainManager.t = 0;
		if (PlayerPrefs.GetInt ("Removeads") == 0) {
			AdsManager.Instance.Levelcomplete ();
		}

		// Example: winning mission 2, level 3 (level2 == 3) in scene 2 writes "levellocked7" = 7
		// and hides mission3Lock.
		if (Application.loadedLevel == 2 && level1 == 1)
		{
			PlayerPrefs.SetInt("levellocked2", 2);
			level2lock.SetActive(false);
		}
		if (Application.loadedLevel == 2 && level1 == 2)
		{
			PlayerPrefs.SetInt("levellocked3", 3);
			level3lock.SetActive(false);
		}
		if (Application.loadedLevel == 2 && level1 == 3)
		{
			PlayerPrefs.SetInt("levellocked4", 4);
			mission2Lock.SetActive(false);
		}

		if (Application.loadedLevel == 2 && level2 == 1)
		{
			PlayerPrefs.SetInt("levellocked5", 5);
			level5lock.SetActive(false);
		}
		if (Application.loadedLevel == 2 && level2 == 2)
		{
			PlayerPrefs.SetInt("levellocked6", 6);
			level6lock.SetActive(false);
		}
		if (Application.loadedLevel == 2 && level2 == 3)
		{
			PlayerPrefs.SetInt("levellocked7", 7);
			mission3Lock.SetActive(false);
		}

		if (Application.loadedLevel == 2 && level3 == 1)
		{
			PlayerPrefs.SetInt("levellocked8", 8);
			level8lock.SetActive(false);
		}
		if (Application.loadedLevel == 2 && level3 == 2)
		{
			PlayerPrefs.SetInt("levellocked9", 9);
			level9lock.SetActive(false);
		}



		GameManager.Instance.mainstate = GameManager.MainStates.LEVELCOMPLETE;

		pause = true;
	}


	/// <summary>
	/// Runs the ad hook unless ads were removed, zeroes TrainManager.t and enters GAMEOVER; no
	/// unlock key is written.
	/// </summary>
	public void GameOver()
	{
		if (PlayerPrefs.GetInt ("Removeads") == 0) {
			AdsManager.Instance.levelfailed ();
		}


		TrainManager.t = 0;
		GameManager.Instance.mainstate = GameManager.MainStates.GAMEOVER;
		pause = true;
	}

	/// <summary>
	/// Shows an interstitial unless ads were removed, then opens the train showroom through the
	/// TRAIN state.
	/// </summary>
	public void OnPlay()
	{
		
		if (PlayerPrefs.GetInt ("Removeads") == 0) {
			AdsManager.Instance.ShowInterstitial ();
		}
		GameManager.Instance.mainstate = GameManager.MainStates.TRAIN;
	}


	/// <summary>
	/// Enters GAME; Update then shows the HUD, plays s1[1], sets m1[0] volume to 0 and hides the
	/// loading screen.
	/// </summary>
	public void StartLevel()
	{
		GameManager.Instance.mainstate = GameManager.MainStates.GAME;



	}

	/// <summary>
	/// Every level loads the same scene, "Level1"; the mission and level fields set here are the
	/// only thing that tells the scene which one to play, so each loader clears the other missions'
	/// flags and level numbers. All lerp flags are cleared so the showroom camera stops easing.
	/// </summary>
	public void Level1()
	{
		if (PlayerPrefs.GetInt ("Removeads") == 0) {
			AdsManager.Instance.ShowInterstitial ();
		}
		// TrainManager.t is zeroed before every level load, as in each loader below.
		TrainManager.t = 0;

		lerpP1 = false;
		lerpP2 = false;
		lerpP3 = false;
		lerpP4 = false;

		MissionNumber1 = true;
		level1 = 1;
		MissionNumber2 = false; MissionNumber3 = false; level2 = 0; level3 = 0;

		GameManager.Instance.mainstate = GameManager.MainStates.LOADING;

		// Shown straight away; Update's LOADING branch keeps it on, and the GAME branch hides it.
		loadingscreen.SetActive(true);

		SelectLevel1.SetActive (false);
		SceneManager.LoadScene ("Level1");
	}


	/// <summary>
	/// Mission 1, level 2: level1 = 2, so completing it unlocks "levellocked3".
	/// </summary>
	public void Level2()
	{
		print ("when 2 pressed");
		if (PlayerPrefs.GetInt ("Removeads") == 0) {
			AdsManager.Instance.ShowInterstitial ();
		}
		TrainManager.t = 0;

		lerpP1 = false;
		lerpP2 = false;
		lerpP3 = false;
		lerpP4 = false;

		MissionNumber1 = true;
		level1 = 2;
		MissionNumber2 = false; MissionNumber3 = false; level2 = 0; level3 = 0;

		GameManager.Instance.mainstate = GameManager.MainStates.LOADING;

		loadingscreen.SetActive(true);

		SelectLevel1.SetActive (false);
		SceneManager.LoadScene ("Level1");
	}

	/// <summary>
	/// Opens a store page with Application.OpenURL.
	/// </summary>
	public void Military()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.trucksim");
	}

	/// <summary>
	/// Opens another store page with Application.OpenURL.
	/// </summary>
	public void Drive()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.parkingsim");
	}

	/// <summary>
	/// Mission 1, level 3: level1 = 3, so completing it unlocks mission 2 through "levellocked4".
	/// </summary>
	public void Level3()
	{
		if (PlayerPrefs.GetInt ("Removeads") == 0) {
			AdsManager.Instance.ShowInterstitial ();
		}
		TrainManager.t = 0;

		lerpP1 = false;
		lerpP2 = false;
		lerpP3 = false;
		lerpP4 = false;

		MissionNumber1 = true;
		level1 = 3;
		MissionNumber2 = false; MissionNumber3 = false; level2 = 0; level3 = 0;

		GameManager.Instance.mainstate = GameManager.MainStates.LOADING;

		loadingscreen.SetActive(true);

		SelectLevel1.SetActive (false);
		SceneManager.LoadScene ("Level1");
	}

	/// <summary>
	/// Mission 2, level 1: level2 = 1, so completing it unlocks "levellocked5"; it closes picker 2
	/// instead of picker 1.
	/// </summary>
	public void Level4()
	{
		if (PlayerPrefs.GetInt ("Removeads") == 0) {
			AdsManager.Instance.ShowInterstitial ();
		}
		TrainManager.t = 0;

		lerpP1 = false;
		lerpP2 = false;
		lerpP3 = false;
		lerpP4 = false;

		// Starting mission 2 clears the flags and level numbers of missions 1 and 3, so the unlock
		// checks only see mission 2. Every level loader does the same for the other two missions.
		MissionNumber1 = false;
		MissionNumber2 = true;
		level2 = 1;
		level1 = 0;
		MissionNumber3 = false; level3 = 0;
		GameManager.Instance.mainstate = GameManager.MainStates.LOADING;

		loadingscreen.SetActive(true);

		SelectLevel2.SetActive (false);
		SceneManager.LoadScene ("Level1");
	}

	/// <summary>
	/// Mission 2, level 2: level2 = 2, so completing it unlocks "levellocked6".
	/// </summary>
	public void Level5()
	{
		if (PlayerPrefs.GetInt ("Removeads") == 0) {
			AdsManager.Instance.ShowInterstitial ();
		}
		TrainManager.t = 0;

		lerpP1 = false;
		lerpP2 = false;
		lerpP3 = false;
		lerpP4 = false;

		MissionNumber2 = true;
		level2 = 2;
		MissionNumber1 = false; MissionNumber3 = false; level1 = 0; level3 = 0;

		GameManager.Instance.mainstate = GameManager.MainStates.LOADING;

		loadingscreen.SetActive(true);

		SelectLevel2.SetActive (false);
		SceneManager.LoadScene ("Level1");
	}

	/// <summary>
	/// Mission 2, level 3: level2 = 3, so completing it unlocks mission 3 through "levellocked7".
	/// </summary>
	public void Level6()
	{
		if (PlayerPrefs.GetInt ("Removeads") == 0) {
			AdsManager.Instance.ShowInterstitial ();
		}
		TrainManager.t = 0;

		lerpP1 = false;
		lerpP2 = false;
		lerpP3 = false;
		lerpP4 = false;

		MissionNumber2 = true;
		level2 = 3;
		MissionNumber1 = false; MissionNumber3 = false; level1 = 0; level3 = 0;

		GameManager.Instance.mainstate = GameManager.MainStates.LOADING;

		loadingscreen.SetActive(true);

		SelectLevel2.SetActive (false);
		SceneManager.LoadScene ("Level1");
	}

	/// <summary>
	/// Mission 3, level 1: level3 = 1, so completing it unlocks "levellocked8".
	/// </summary>
	public void Level7()
	{
		if (PlayerPrefs.GetInt ("Removeads") == 0) {
			AdsManager.Instance.ShowInterstitial ();
		}
		TrainManager.t = 0;

		lerpP1 = false;
		lerpP2 = false;
		lerpP3 = false;
		lerpP4 = false;

		MissionNumber3 = true;

		MissionNumber1 = false;
		MissionNumber2 = false;
		level1 = 0;
		level2 = 0;
		level3 = 1;

		GameManager.Instance.mainstate = GameManager.MainStates.LOADING;

		loadingscreen.SetActive(true);

		SelectLevel3.SetActive (false);
		SceneManager.LoadScene ("Level1");
	}

	/// <summary>
	/// Mission 3, level 2: level3 = 2, so completing it unlocks "levellocked9".
	/// </summary>
	public void Level8()
	{
		if (PlayerPrefs.GetInt ("Removeads") == 0) {
			AdsManager.Instance.ShowInterstitial ();
		}
		TrainManager.t = 0;

		lerpP1 = false;
		lerpP2 = false;
		lerpP3 = false;
		lerpP4 = false;

		MissionNumber3 = true;
		level3 = 2;
		MissionNumber1 = false; MissionNumber2 = false; level1 = 0; level2 = 0;

		GameManager.Instance.mainstate = GameManager.MainStates.LOADING;

		loadingscreen.SetActive(true);

		SelectLevel3.SetActive (false);
		SceneManager.LoadScene ("Level1");
	}

	/// <summary>
	/// Mission 3, level 3: level3 = 3 matches no unlock entry, so completing it writes no key.
	/// </summary>
	public void Level9()
	{
		if (PlayerPrefs.GetInt ("Removeads") == 0) {
			AdsManager.Instance.ShowInterstitial ();
		}
		lerpP1 = false;
		lerpP2 = false;
		lerpP3 = false;
		lerpP4 = false;

		MissionNumber3 = true;
		TrainManager.t = 0;
		level3 = 3;
		MissionNumber1 = false; MissionNumber2 = false; level1 = 0; level2 = 0;

		GameManager.Instance.mainstate = GameManager.MainStates.LOADING;

		loadingscreen.SetActive(true);

		SelectLevel3.SetActive (false);
		SceneManager.LoadScene ("Level1");
	}

	/// <summary>
	/// Keeps exactly one of the three camera objects active, with the bools set to match; camera2
	/// and camera3 do the same for their cameras.
	/// </summary>
	public void camera1()
	{
		cam1 = true ; cam2 = false ; cam3 = false;
		Cam1.SetActive (true);
		Cam2.SetActive (false);
		Cam3.SetActive (false);
	}
	public void camera2()
	{
		cam1 = false ; cam2 = true ; cam3 = false;
		Cam1.SetActive (false);
		Cam2.SetActive (true);
		Cam3.SetActive (false);
	}
	public void camera3()
	{
		cam1 = false ; cam2 = false ; cam3 = true;
		Cam1.SetActive (false);
		Cam2.SetActive (false);
		Cam3.SetActive (true);
	}

	public void watchvideo()
	{
		// Requests a rewarded video from the ad manager; any reward or error handling happens
		// there, and the error panel is closed by cancelWatchVideo.
		AdsManager.Instance.showRewardedUnity ();
	}

	public void cancelWatchVideo()
	{
		watchvideoerrorpanel.SetActive (false);
	}

	/// <summary>
	/// Per-frame steps in order: refresh the points label, hide widgets of bought trains, ease the
	/// showroom camera, forward from scene 0, swap showroom models, handle Escape, then switch
	/// panels to match the state. The purchase step runs after TrainPlus or TrainMinus set the
	/// widgets, so a bought train's widgets are hidden again each frame.
	/// </summary>
	void Update()
	{
		totalscore.text = (PlayerPrefs.GetInt ("totalscore")).ToString ();
		// Only the value 2, written by selectbutton, counts as bought; a missing key reads 0 and
		// leaves the widgets as the stand buttons set them.
		if (PlayerPrefs.GetInt ("train15kbuy") == 2) {
			buy15k.SetActive (false);
			lock15k.SetActive (false);
			select15k.SetActive (false);
			Train2.GetComponent<Button> ().interactable = true;
		}

		if (PlayerPrefs.GetInt ("train20kbuy") == 2) {
			buy20k.SetActive (false);
			lock20k.SetActive (false);
			select20k.SetActive (false);
			Train3.GetComponent<Button> ().interactable = true;
		}

		if (PlayerPrefs.GetInt ("train25kbuy") == 2) {
			buy25k.SetActive (false);
			lock25k.SetActive (false);
			select25k.SetActive (false);
			Train4.GetComponent<Button> ().interactable = true;
		}

		// Lerping toward the target with factor rate * deltaTime covers a fixed share of the
		// remaining gap each frame: at 60 fps, 1.9 / 60 is about 0.032, so about 3 percent of the
		// distance per frame, slowing as it nears. Lerp clamps t to 0..1, so a frame longer than
		// about 0.53 s snaps position straight to the target.
		if (lerpP2 && !lerpP3 && !lerpP4 && !lerpP1) {
			lerpcamera.transform.position = Vector3.Lerp (lerpcamera.transform.position, lerpPos2.transform.position, 1.90f * Time.deltaTime);
			lerpcamera.transform.rotation = Quaternion.Lerp (lerpcamera.transform.rotation, lerpPos2.transform.rotation, 1.5f * Time.deltaTime);
		} else if (!lerpP1 && !lerpP2 && lerpP3 && !lerpP4) {
			lerpcamera.transform.position = Vector3.Lerp (lerpcamera.transform.position, lerpPos3.transform.position, 1.90f * Time.deltaTime);
			lerpcamera.transform.rotation = Quaternion.Lerp (lerpcamera.transform.rotation, lerpPos3.transform.rotation, 1.5f * Time.deltaTime);
		} else if (!lerpP1 && !lerpP2 && !lerpP3 && lerpP4) {
			lerpcamera.transform.position = Vector3.Lerp (lerpcamera.transform.position, lerpPos4.transform.position, 1.90f * Time.deltaTime);
			lerpcamera.transform.rotation = Quaternion.Lerp (lerpcamera.transform.rotation, lerpPos4.transform.rotation, 1.5f * Time.deltaTime);
		} else if (lerpP1 && !lerpP2 && !lerpP3 && !lerpP4) {
			lerpcamera.transform.position = Vector3.Lerp (lerpcamera.transform.position, lerpPos1.transform.position, 1.90f * Time.deltaTime);
			lerpcamera.transform.rotation = Quaternion.Lerp (lerpcamera.transform.rotation, lerpPos1.transform.rotation, 1.5f * Time.deltaTime);
		}

		// Scene 0 combined with the backToMainMenu flag set sends the game on to scene 1 and the menu
		// state; the flag is cleared straight away so the load is requested only once.
		if (Application.loadedLevel == 0 && Instance.backToMainMenu) {
			Application.LoadLevel (1);
			GameManager.Instance.mainstate = GameManager.MainStates.MENU;
			Instance.backToMainMenu = false;
			loadingscreen.SetActive (false);

		}




		// The showroom swap runs only while the loaded scene index is 1.
		if (Application.loadedLevel == 1)
		{
	
			// oldtrainnumber starts at -1, so the first frame in scene 1 always shows a train;
			// after that the models and the tagged camera are only touched when TrainMenuNumber
			// changes, so other code can re-enable that camera without it being switched off every
			// frame.
			if (TrainMenuNumber == 1 && TrainMenuNumber != oldtrainnumber)
			{
				Train1.SetActive(true);
				Train2.SetActive(false);
				Train3.SetActive(false);
				Train4.SetActive(false);
				GameObject.FindGameObjectWithTag("Finish").GetComponent<Camera>().enabled = false;
				oldtrainnumber = TrainMenuNumber;

			}

			if (TrainMenuNumber == 2 && TrainMenuNumber != oldtrainnumber)
			{
				
				Train1.SetActive(false);
				Train2.SetActive(true);
				Train3.SetActive(false);
				Train4.SetActive(false);
				GameObject.FindGameObjectWithTag("Finish").GetComponent<Camera>().enabled = false;
				oldtrainnumber = TrainMenuNumber;
			}
			if (TrainMenuNumber == 3 && TrainMenuNumber != oldtrainnumber)
			{
				Train1.SetActive(false);
				Train2.SetActive(false);
				Train3.SetActive(true);
				Train4.SetActive(false);
				GameObject.FindGameObjectWithTag("Finish").GetComponent<Camera>().enabled = false;
				oldtrainnumber = TrainMenuNumber;
			}



			if (TrainMenuNumber == 4 && TrainMenuNumber != oldtrainnumber)
			{
				Train1.SetActive(false);
				Train2.SetActive(false);
				Train3.SetActive(false);
				Train4.SetActive(true);
				GameObject.FindGameObjectWithTag("Finish").GetComponent<Camera>().enabled = false;
				oldtrainnumber = TrainMenuNumber;
			}





		}

		// One Escape press moves at most one step, since this is a single else-if chain. GAME and
		// PAUSE also call OnPause or OnResume for their side effects; the panel section below sees
		// the new state in the same frame.
		if (Input.GetKeyDown(KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.MENU)
		{
			if (PlayerPrefs.GetInt ("Removeads") == 0) {
				AdsManager.Instance.Levelquit ();
			}
			//Quit
			GameManager.Instance.mainstate = GameManager.MainStates.QUIT;
		}
		else if (Input.GetKeyDown(KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.QUIT)
		{
			GameManager.Instance.mainstate = GameManager.MainStates.MENU;
		}
		else if (Input.GetKeyDown(KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.PAUSE)
		{
			GameManager.Instance.mainstate = GameManager.MainStates.GAME;
			OnResume();
		}
		else if (Input.GetKeyDown(KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.GAME)
		{
			GameManager.Instance.mainstate = GameManager.MainStates.PAUSE;
			OnPause();
		}
		else if (Input.GetKeyDown(KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.LEVELS)
		{
			GameManager.Instance.mainstate = GameManager.MainStates.MENU;
		}
		else if (Input.GetKeyDown(KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.HOWTOPLAY)
		{
			GameManager.Instance.mainstate = GameManager.MainStates.MENU;
		}
		else if (Input.GetKeyDown(KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.LEVEL1)
		{
			GameManager.Instance.mainstate = GameManager.MainStates.LEVELS;
			levelcancel();
		}
		else if (Input.GetKeyDown(KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.LEVEL2)
		{
			GameManager.Instance.mainstate = GameManager.MainStates.LEVELS;
			levelcancel();
		}
		else if (Input.GetKeyDown(KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.LEVEL3)
		{
			GameManager.Instance.mainstate = GameManager.MainStates.LEVELS;
			levelcancel();
		}

		else if (Input.GetKeyDown(KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.TRAIN)
		{
			GameManager.Instance.mainstate = GameManager.MainStates.MENU;
		}



		// Each branch runs only while its own panel is inactive, so its body runs once on entering
		// the state. The LEVEL1, LEVEL2, LEVEL3 and TRAIN branches test levelsObj, which they keep
		// hidden, and LOADING tests quitObj, which it keeps hidden, so those bodies repeat every
		// frame while their state lasts.
		if (GameManager.Instance.mainstate == GameManager.MainStates.GAME && !gameHUDObj.activeSelf)
			{
				gameHUDObj.SetActive(true);
				mainMenuObj.SetActive(false);
				levelsObj.SetActive(false);
				pauseObj.SetActive(false);
				gameOverObj.SetActive(false);
				levelCompleteObj.SetActive(false);
				howToPlayObj.SetActive(false);
				quitObj.SetActive(false);
				SelectLevel1.SetActive (false);
				SelectLevel2.SetActive (false);
				SelectLevel3.SetActive (false);
			SelectTrain.SetActive (false);
				// On entering GAME, s1[1] plays and m1[0] volume drops to 0; PAUSE, GAMEOVER and
				// LEVELCOMPLETE also set it to 0, while the menu states set it to 1.
				SoundManager.Instance.s1[1].Play();
				SoundManager.Instance.m1[0].volume = 0;
			loadingscreen.SetActive(false);
			pause = false;
			}
		else if (GameManager.Instance.mainstate == GameManager.MainStates.MENU && !mainMenuObj.activeSelf)
			{
				gameHUDObj.SetActive(false);
				mainMenuObj.SetActive(true);
				levelsObj.SetActive(false);
				pauseObj.SetActive(false);
				gameOverObj.SetActive(false);
				levelCompleteObj.SetActive(false);
				howToPlayObj.SetActive(false);
				quitObj.SetActive(false);
				SelectLevel1.SetActive (false);
				SelectLevel2.SetActive (false);
				SelectLevel3.SetActive (false);
			SelectTrain.SetActive (false);
			pause = false;
				SoundManager.Instance.m1[0].volume = 1;
			// Only this branch checks that an object tagged "Finish" exists; the LEVELS, TRAIN and
			// QUIT branches use it directly.
			if(GameObject.FindGameObjectWithTag("Finish") != null)
			{
				GameObject.FindGameObjectWithTag("Finish").GetComponent<Camera>().enabled = true;
			}

			}
		else if (GameManager.Instance.mainstate == GameManager.MainStates.LEVELS && !levelsObj.activeSelf)
			{
				gameHUDObj.SetActive(false);
				mainMenuObj.SetActive(false);
				levelsObj.SetActive(true);
				pauseObj.SetActive(false);
				gameOverObj.SetActive(false);
				levelCompleteObj.SetActive(false);
				howToPlayObj.SetActive(false);
				quitObj.SetActive(false);
				SelectLevel1.SetActive (false);
				SelectLevel2.SetActive (false);
				SelectLevel3.SetActive (false);
			SelectTrain.SetActive (false);
			SoundManager.Instance.m1[0].volume = 1;
			GameObject.FindGameObjectWithTag("Finish").GetComponent<Camera>().enabled = true;
		}
		else if (GameManager.Instance.mainstate == GameManager.MainStates.LEVEL1 && !levelsObj.activeSelf)
		{
			gameHUDObj.SetActive(false);
			mainMenuObj.SetActive(false);
			levelsObj.SetActive(false);
			pauseObj.SetActive(false);
			gameOverObj.SetActive(false);
			levelCompleteObj.SetActive(false);
			howToPlayObj.SetActive(false);
			quitObj.SetActive(false);
			SelectLevel1.SetActive (true);
			SelectLevel2.SetActive (false);
			SelectLevel3.SetActive (false);
			SelectTrain.SetActive (false);
			SoundManager.Instance.m1[0].volume = 1;
		}

		else if (GameManager.Instance.mainstate == GameManager.MainStates.LEVEL2 && !levelsObj.activeSelf)
		{
			gameHUDObj.SetActive(false);
			mainMenuObj.SetActive(false);
			levelsObj.SetActive(false);
			pauseObj.SetActive(false);
			gameOverObj.SetActive(false);
			levelCompleteObj.SetActive(false);
			howToPlayObj.SetActive(false);
			quitObj.SetActive(false);
			SelectLevel1.SetActive (false);
			SelectLevel2.SetActive (true);
			SelectLevel3.SetActive (false);
			SelectTrain.SetActive (false);
			SoundManager.Instance.m1[0].volume = 1;
		}

		else if (GameManager.Instance.mainstate == GameManager.MainStates.LEVEL3 && !levelsObj.activeSelf)
		{
			gameHUDObj.SetActive(false);
			mainMenuObj.SetActive(false);
			levelsObj.SetActive(false);
			pauseObj.SetActive(false);
			gameOverObj.SetActive(false);
			levelCompleteObj.SetActive(false);
			howToPlayObj.SetActive(false);
			quitObj.SetActive(false);
			SelectLevel1.SetActive (false);
			SelectLevel2.SetActive (false);
			SelectLevel3.SetActive (true);
			SelectTrain.SetActive (false);
			SoundManager.Instance.m1[0].volume = 1;
		}

		else if (GameManager.Instance.mainstate == GameManager.MainStates.TRAIN && !levelsObj.activeSelf)
		{
			gameHUDObj.SetActive(false);
			mainMenuObj.SetActive(false);
			levelsObj.SetActive(false);
			pauseObj.SetActive(false);
			gameOverObj.SetActive(false);
			levelCompleteObj.SetActive(false);
			howToPlayObj.SetActive(false);
			quitObj.SetActive(false);
			SelectLevel1.SetActive (false);
			SelectLevel2.SetActive (false);
			SelectLevel3.SetActive (false);
			SelectTrain.SetActive (true);
			SoundManager.Instance.m1[0].volume = 1;
			// The TRAIN state turns the "Finish" camera off while the showroom is up; SelectTrain1
			// to SelectTrain4 turn it back on when leaving.
			GameObject.FindGameObjectWithTag("Finish").GetComponent<Camera>().enabled = false;
		}


		else if (GameManager.Instance.mainstate == GameManager.MainStates.PAUSE && !pauseObj.activeSelf)
			{
				gameHUDObj.SetActive(false);
				mainMenuObj.SetActive(false);
				levelsObj.SetActive(false);
				pauseObj.SetActive(true);
				gameOverObj.SetActive(false);
				levelCompleteObj.SetActive(false);
				howToPlayObj.SetActive(false);
				quitObj.SetActive(false);
				SelectLevel1.SetActive (false);
				SelectLevel2.SetActive (false);
				SelectLevel3.SetActive (false);
			SelectTrain.SetActive (false);
			SoundManager.Instance.m1[0].volume = 0;
			pause = true;
			}
		else if (GameManager.Instance.mainstate == GameManager.MainStates.GAMEOVER && !gameOverObj.activeSelf)
			{
				gameHUDObj.SetActive(false);
				mainMenuObj.SetActive(false);
				levelsObj.SetActive(false);
				pauseObj.SetActive(false);
				gameOverObj.SetActive(true);
				levelCompleteObj.SetActive(false);
				howToPlayObj.SetActive(false);
				quitObj.SetActive(false);
				SelectLevel1.SetActive (false);
				SelectLevel2.SetActive (false);
				SelectLevel3.SetActive (false);
			SelectTrain.SetActive (false);
			SoundManager.Instance.m1[0].volume = 0;
			pause = true;
			}
		else if (GameManager.Instance.mainstate == GameManager.MainStates.LEVELCOMPLETE && !levelCompleteObj.activeSelf)
			{
				gameHUDObj.SetActive(false);
				mainMenuObj.SetActive(false);
				levelsObj.SetActive(false);
				pauseObj.SetActive(false);
				gameOverObj.SetActive(false);
				levelCompleteObj.SetActive(true);
				howToPlayObj.SetActive(false);
				quitObj.SetActive(false);
				SelectLevel1.SetActive (false);
				SelectLevel2.SetActive (false);
				SelectLevel3.SetActive (false);
			SelectTrain.SetActive (false);
			SoundManager.Instance.m1[0].volume = 0;
			pause = true;
			}
		else if (GameManager.Instance.mainstate == GameManager.MainStates.HOWTOPLAY && !howToPlayObj.activeSelf)
			{
				gameHUDObj.SetActive(false);
				mainMenuObj.SetActive(false);
				levelsObj.SetActive(false);
				pauseObj.SetActive(false);
				gameOverObj.SetActive(false);
				levelCompleteObj.SetActive(false);
				howToPlayObj.SetActive(true);
				quitObj.SetActive(false);
				SelectLevel1.SetActive (false);
				SelectLevel2.SetActive (false);
				SelectLevel3.SetActive (false);
			SelectTrain.SetActive (false);
			SoundManager.Instance.m1[0].volume = 1;
			}
		else if (GameManager.Instance.mainstate == GameManager.MainStates.QUIT && !quitObj.activeSelf)
			{
				gameHUDObj.SetActive(false);
				mainMenuObj.SetActive(false);
				levelsObj.SetActive(false);
				pauseObj.SetActive(false);
				gameOverObj.SetActive(false);
				levelCompleteObj.SetActive(false);
				howToPlayObj.SetActive(false);
				quitObj.SetActive(true);
				SelectLevel1.SetActive (false);
				SelectLevel2.SetActive (false);
				SelectLevel3.SetActive (false);
			SelectTrain.SetActive (false);
			SoundManager.Instance.m1[0].volume = 1;
			GameObject.FindGameObjectWithTag("Finish").GetComponent<Camera>().enabled = true;
			}
		else if (GameManager.Instance.mainstate == GameManager.MainStates.LOADING && !quitObj.activeSelf)
		{
			gameHUDObj.SetActive(false);
			mainMenuObj.SetActive(false);
			levelsObj.SetActive(false);
			pauseObj.SetActive(false);
			gameOverObj.SetActive(false);
			levelCompleteObj.SetActive(false);
			howToPlayObj.SetActive(false);
			quitObj.SetActive(false);
			SelectLevel1.SetActive (false);
			SelectLevel2.SetActive (false);
			SelectLevel3.SetActive (false);
			SelectTrain.SetActive (false);
			loadingscreen.SetActive(true);
			SoundManager.Instance.m1[0].volume = 1;
			pause = true;
		}

	
	}
		

}
