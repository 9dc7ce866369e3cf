using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;

/// <summary>
/// The game's scenes, built in code as Unity would load them from its scene files: 0 "Startup",
/// 1 "Menu" (with the canvas prefab) and 2 "Level1".
/// </summary>
public static class Scenes
{
	/// <summary>The Unity Ads game id of the startup scene: a sample id, so a video is always ready; empty, none is.</summary>
	public static string unityAdsId = "sample-unity-game";

	/// <summary>GUIManager's panels: the canvas prefab's first 14 children, then the watch-video error panel.</summary>
	public static readonly string[] panels = { "mainMenuObj", "gameHUDObj", "levelsObj", "pauseObj", "gameOverObj", "levelCompleteObj", "howToPlayObj", "quitObj", "SelectLevel1", "SelectLevel2", "SelectLevel3", "SelectTrain", "loadingscreen", "cashnotenoughpanel", "watchvideoerrorpanel" };
	public static readonly string[] locks = { "level2lock", "level3lock", "mission2Lock", "level5lock", "level6lock", "mission3Lock", "level8lock", "level9lock" };
	static readonly string[] trains = { "Train1", "Train2", "Train3", "Train4" };
	static readonly string[] widgets = { "buy15k", "lock15k", "select15k", "buy20k", "lock20k", "select20k", "buy25k", "lock25k", "select25k" };
	static readonly string[] cameras = { "Cam1", "Cam2", "Cam3" };

	/// <summary>The methods whose buttons Unity presses only while they are interactable, with those buttons.</summary>
	static readonly (string method, string button)[] buttons = { ("TrainPlus", "TrainMenuPlus"), ("TrainMinus", "TrainMenuMinus"), ("SelectTrain2", "Train2"), ("SelectTrain3", "Train3"), ("SelectTrain4", "Train4") };

	public static void Register()
	{
		Engine.AddScene("Startup", Startup);
		Engine.AddScene("Menu", Menu);
		Engine.AddScene("Level1", Level);
	}

	/// <summary>Starts the game from its startup scene.</summary>
	public static void Start()
	{
		Engine.Reset();
		Register();
		Engine.Load(0);
	}

	static GameObject Make(string name, Vector3 position, Transform parent = null, string tag = "Untagged")
	{
		var go = new GameObject(name) { tag = tag };
		go.transform.position = position;
		go.transform.parent = parent;
		return go;
	}

	static Quaternion Yaw(float degrees)
	{
		double half = degrees * Math.PI / 360;
		return new Quaternion(0, (float)Math.Sin(half), 0, (float)Math.Cos(half));
	}

	/// <summary>What Unity's serializer does for a [SerializeField] private field.</summary>
	static void Serialize(object target, string field, object value)
	{
		target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
	}

	static void Startup()
	{
		var ads = new GameObject("Ads").AddComponent<adInitialize>();
		Serialize(ads, "BannerId", "sample-banner");
		Serialize(ads, "InterstitialId", "sample-interstitial");
		Serialize(ads, "unityid", unityAdsId);
		Serialize(ads, "heyzappid", "sample-heyzap");
		Serialize(ads, "admobRewardedVideo", "sample-rewarded");
		Serialize(ads, "AppLovin_sdk_Key", "sample-applovin-key");
		ads.smallNativeID = "sample-native-small";
		ads.mediumNativeID = "sample-native-medium";
		ads.largeNativeID = "sample-native-large";
		ads.smallNativePosition = AdPosition.Bottom;
		ads.mediumNativePosition = AdPosition.Center;
		ads.largeNativePosition = AdPosition.Center;
	}

	static void Menu()
	{
		Make("Main Camera", new Vector3(0, 1, -10), tag: "Finish").AddComponent<Camera>();
		Make("Showroom Camera", new Vector3(0, 2, -8), tag: "cameralerp").AddComponent<Camera>();
		for (int i = 1; i <= 4; i++)
			Make("Stand" + i, new Vector3(12 * i, 2, -8), tag: "p" + i).transform.rotation = Yaw(30 * i);
		new GameObject("CancelLoading").AddComponent<cancelloading>();
		GameObject holder = Make("Prefabs", new Vector3());
		holder.SetActive(false);
		new GameObject("CanvasMaker").AddComponent<instatiatatecanvas>().canvas = CanvasPrefab(holder.transform);
	}

	/// <summary>
	/// The shared canvas: Dontdestroyonload on the root, the panels as children 0 to 13, child 14
	/// holding the managers, then the other widgets, each named after its GUIManager field.
	/// </summary>
	static GameObject CanvasPrefab(Transform holder)
	{
		GameObject canvas = Make("Canvas", new Vector3(), holder);
		canvas.AddComponent<Dontdestroyonload>();
		var made = panels.Take(14).ToDictionary(p => p, p => Make(p, new Vector3(), canvas.transform));
		GameObject managers = Make("GUIManager", new Vector3(), Make("Managers", new Vector3(), canvas.transform).transform);
		GUIManager gui = managers.AddComponent<GUIManager>();
		managers.AddComponent<GameManager>();
		SoundManager sound = managers.AddComponent<SoundManager>();
		sound.s1 = Enumerable.Range(0, 6).Select(i => managers.AddComponent<AudioSource>()).ToArray();
		sound.m1 = new[] { managers.AddComponent<AudioSource>() };
		gui.inapp = managers.AddComponent<InappPurchases>();
		gui.totalscore = Make("totalscore", new Vector3(), canvas.transform).AddComponent<Text>();
		foreach (FieldInfo f in typeof(GUIManager).GetFields().Where(f => f.FieldType == typeof(GameObject) && !f.Name.StartsWith("lerp")))
		{
			if (!made.ContainsKey(f.Name)) made[f.Name] = Make(f.Name, new Vector3(), canvas.transform);
			f.SetValue(gui, made[f.Name]);
		}
		// The panels and the select widgets start hidden.
		foreach (string hidden in panels.Concat(new[] { "select15k", "select20k", "select25k" })) made[hidden].SetActive(false);
		gui.Cam2.SetActive(false);
		gui.Cam3.SetActive(false);
		foreach (GameObject button in new[] { gui.TrainMenuPlus, gui.TrainMenuMinus }) button.AddComponent<Button>();
		// Trains 2 to 4 are locked until bought.
		foreach (GameObject button in new[] { gui.Train2, gui.Train3, gui.Train4 }) button.AddComponent<Button>().interactable = false;
		return canvas;
	}

	/// <summary>
	/// The level: the train far from the station, two groups of six passengers walking along their
	/// own lines to their spots. Passengers1 are closer to their spots than Passengers are.
	/// </summary>
	static void Level()
	{
		new GameObject("LevelManager").AddComponent<LevelManager>().Canvas = new GameObject("LevelCanvas");
		Make("Train", new Vector3(0, 0, -40), tag: "Player").AddComponent<Collider>().radius = 1;
		GameObject station = Make("Station", new Vector3(40, 0, 0));
		station.AddComponent<Collider>().radius = 2;
		levelCompleteTrigger trigger = station.AddComponent<levelCompleteTrigger>();
		trigger.fcams = Enumerable.Range(0, 9).Select(i => Make("StationCam" + i, new Vector3(30, 5, i), station.transform)).ToArray();
		// The station's cameras start off: the trigger switches one on at arrival.
		foreach (GameObject cam in trigger.fcams)
		{
			cam.AddComponent<Camera>();
			cam.SetActive(false);
		}
		trigger.camLerpPos = Enumerable.Range(0, 9).Select(i => Make("StationCamSpot" + i, new Vector3(36, 3, i), station.transform)).ToArray();
		trigger.camLerpPos[0].transform.rotation = Yaw(90);
		Group("Passengers", "Positions", 10, 13, i => "pass" + (i + 1));
		Group("Passengers1", "Positions1", 20, 21.5f, i => "walkAnimStop");
	}

	static void Group(string passengerTag, string spotTag, float from, float to, Func<int, string> spotTags)
	{
		GameObject walkers = Make(passengerTag, new Vector3(), tag: passengerTag), spots = Make(spotTag, new Vector3(), tag: spotTag);
		for (int i = 0; i < 6; i++)
		{
			GameObject walker = Make("Passenger" + i, new Vector3(2 * i, 0, from), walkers.transform);
			walker.AddComponent<passengers>();
			walker.AddComponent<Animator>();
			walker.AddComponent<Collider>().radius = 0.25f;
			Make("Spot" + i, new Vector3(2 * i, 0, to), spots.transform, spotTags(i)).AddComponent<Collider>().radius = 0.25f;
		}
	}

	/// <summary>Calls the public method on the live behaviour that has it, as a button's On Click does.</summary>
	public static void Click(string method, params object[] args)
	{
		foreach (MonoBehaviour b in UnityEngine.Object.FindObjectsOfType<MonoBehaviour>())
		{
			MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
			if (m == null) continue;
			m.Invoke(b, args);
			return;
		}
		throw new ArgumentException("no live behaviour has " + method);
	}

	/// <summary>Why Unity would not deliver a press calling the method, or null when it would.</summary>
	public static string Refusal(string method)
	{
		string button = buttons.FirstOrDefault(b => b.method == method).button;
		if (button == null || !GUIManager.Instance || Field(button).GetComponent<Button>().interactable) return null;
		return $"refused: {method}, its button {button} is not interactable";
	}

	/// <summary>The player drives the train into the station's trigger.</summary>
	public static void Drive()
	{
		GameObject.FindGameObjectWithTag("Player").transform.position = levelCompleteTrigger.Instance.transform.position;
	}

	static GameObject Field(string field)
	{
		return (GameObject)typeof(GUIManager).GetField(field).GetValue(GUIManager.Instance);
	}

	/// <summary>Those of GUIManager's objects named by fields that are shown.</summary>
	public static string Shown(string[] fields)
	{
		return string.Join(" ", fields.Where(f => Field(f).activeSelf));
	}

	/// <summary>
	/// Scene, state, panels shown, total score and the locks still shown; in the menu, the train
	/// and widgets on show and the showroom camera; in a level, the cameras on and the passengers
	/// on board.
	/// </summary>
	public static string Status()
	{
		string status = $"scene {Application.loadedLevel} {Engine.SceneName(Application.loadedLevel)}";
		if (!GUIManager.Instance) return status;
		status += $" | state {GameManager.Instance.mainstate} | panels: {Shown(panels)} | score {PlayerPrefs.GetInt("totalscore")} | locks: {Shown(locks)}";
		GameObject showroom = GameObject.FindGameObjectWithTag("cameralerp");
		if (showroom)
			status += $" | train: {Shown(trains)} | widgets: {Shown(widgets)} | showroom camera {showroom.transform.position}";
		if (levelCompleteTrigger.Instance)
		{
			var on = cameras.Where(c => Field(c).activeSelf).Concat(levelCompleteTrigger.Instance.fcams.Where(c => c.activeSelf).Select(c => c.name));
			status += $" | cameras: {string.Join(" ", on)} | on board {levelCompleteTrigger.counter}";
		}
		return status;
	}
}
