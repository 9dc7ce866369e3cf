/*
 * Plays the levels through the Play helpers and checks what the player would see. The tests cover
 * loading and starting a level, the stop at the station with the passengers walking, each level's
 * camera and its glide, completion by boarded passengers, pause, restart, game over and the camera
 * buttons. Each test first runs to the menu with ToMenu. It then uses Arrive to load a level,
 * start it and drive to the station, Run to advance scaled time, and Click to call a method and
 * run one frame. The assertions read static fields of the game scripts.
 */
using System.Linq;
using FluffyUnderware.Curvy.Examples;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class LevelTests : Play
{
	/// <summary>
	/// Takes the first object with the tag and returns its first six children in order; a group
	/// with fewer than six children makes GetChild throw.
	/// </summary>
	static GameObject[] Group(string tag)
	{
		Transform group = GameObject.FindGameObjectWithTag(tag).transform;
		return Enumerable.Range(0, 6).Select(i => group.GetChild(i).gameObject).ToArray();
	}

	static int Walking(string tag)
	{
		// A member counts as walking once its z is no longer 10 for the "Passengers" group or 20
		// for any other tag, such as "Passengers1".
		return Group(tag).Count(p => p.transform.position.z != (tag == "Passengers" ? 10 : 20));
	}

	[Fact]
	public void Starting_a_level_loads_it_then_plays()
	{
		ToMenu();
		// Printed clears the captured output, so the next assertion sees only what the click
		// printed.
		Printed();
		Click("Level5");
		Assert.Contains("AdMob: showing interstitial", Printed());
		Assert.Equal("Level1", SceneManager.GetActiveScene().name);
		Assert.Equal(GameManager.MainStates.LOADING, State);
		Assert.Equal("loadingscreen", Panels);
		Assert.True(Gui.MissionNumber2);
		Assert.Equal(2, Gui.level2);

		Click("StartLevel");
		Assert.Equal("gameHUDObj", Panels);
		Assert.True(SoundManager.Instance.s1[1].isPlaying);
		Assert.Equal(0, SoundManager.Instance.m1[0].volume);
	}

	[Fact]
	public void At_the_station_the_train_stops_and_passengers_walk()
	{
		ToMenu();
		Arrive(1);
		// Arrive leaves the train stopped at the station before any time is run.
		Assert.True(levelCompleteTrigger.stopTrain && TrainManager.spdZero);
		Run(0.5f);
		Assert.Equal(6, Walking("Passengers"));
		// Passenger0 and Passenger5 are checked on the "walk" integer, the other four on
		// "malewalk".
		Assert.All(Group("Passengers"), p => Assert.Equal(1, p.GetComponent<Animator>().GetInteger(p.name == "Passenger0" || p.name == "Passenger5" ? "walk" : "malewalk")));

		Arrive(2);
		Run(2.5f);
		Assert.Equal(2, Walking("Passengers"));

		// Level 9 from the main menu, which clears the other missions' level numbers.
		Click("OnMainMenu");
		// Level 9 moves the "Passengers1" group (six walking) while only one of the "Passengers"
		// group has moved off its resting z.
		Arrive(9);
		Run(0.5f);
		Assert.Equal(6, Walking("Passengers1"));
		Assert.Equal(1, Walking("Passengers"));
	}

	[Fact]
	public void Each_level_switches_on_its_own_camera_and_glides_it_after_a_second()
	{
		ToMenu();
		for (int level = 1; level <= 9; level++)
		{
			Arrive(level);
			GameObject[] cams = levelCompleteTrigger.Instance.fcams;
			// Exactly one of the nine level cameras is active, the one at index level - 1.
			Assert.Equal(new[] { level - 1 }, Enumerable.Range(0, 9).Where(i => cams[i].activeSelf));
			Run(0.9f);
			// At 0.9 s no glide flag is set yet; 0.2 s later, at 1.1 s, exactly the flag named
			// after the level is set.
			Assert.False(Glides(level));
			Vector3 start = cams[level - 1].transform.position;
			Run(0.2f);
			Assert.Equal(new[] { level }, Enumerable.Range(1, 9).Where(Glides));
			Run(0.5f);
			// After a further 0.5 s the camera has left the position it had when the glide began.
			Assert.NotEqual(start, cams[level - 1].transform.position);
		}
		// A level of another mission keeps nothing of the last one's set-up.
		Arrive(7);
		Arrive(2);
		Assert.Equal(new[] { 1 }, Enumerable.Range(0, 9).Where(i => levelCompleteTrigger.Instance.fcams[i].activeSelf));
	}

	static bool Glides(int flag)
	{
		// Reads the public static bool camLerpP1 to camLerpP9 by reflection; a missing field makes
		// GetField return null and this line throw.
		return (bool)typeof(levelCompleteTrigger).GetField("camLerpP" + flag).GetValue(null);
	}

	[Fact]
	public void Six_passengers_on_board_complete_the_level_after_a_pause()
	{
		ToMenu();
		Arrive(1);
		// At 2.5 s six passengers have boarded and 1500 points are saved, but the state stays GAME
		// until the pause that follows.
		Run(2.5f);
		Assert.Equal(6, levelCompleteTrigger.counter);
		Assert.Equal(1500, PlayerPrefs.GetInt("totalscore"));
		Assert.Equal(GameManager.MainStates.GAME, State);
		// By 4 s in all the level is complete and levellocked2 holds 2, which hides the level 2
		// lock.
		Run(1.5f);
		Assert.Equal(GameManager.MainStates.LEVELCOMPLETE, State);
		Assert.Equal(2, PlayerPrefs.GetInt("levellocked2"));
		Assert.Equal("levelCompleteObj", Panels);
		Assert.False(Gui.level2lock.activeSelf);
	}

	[Fact]
	public void Level_nine_completes_at_twelve_arrivals_with_one_score()
	{
		ToMenu();
		Arrive(9);
		Run(4);
		// Level 9 counts 7 arrivals at 4 s and 12 at 14.5 s, when it completes.
		Assert.Equal(7, levelCompleteTrigger.counter);
		Assert.Equal(GameManager.MainStates.GAME, State);
		Run(10.5f);
		Assert.Equal(12, levelCompleteTrigger.counter);
		Assert.Equal(GameManager.MainStates.LEVELCOMPLETE, State);
		Run(3);
		// Three more seconds leave the total at 1500, so the completion scores once.
		Assert.Equal(1500, PlayerPrefs.GetInt("totalscore"));
	}

	[Fact]
	public void Pause_and_resume_by_button_and_by_escape()
	{
		ToMenu();
		Arrive(1);
		// A nonzero t shows that pausing sets it to 0.
		TrainManager.t = 5;
		Click("OnPause");
		Assert.Equal("pauseObj", Panels);
		Assert.Equal(0, TrainManager.t);
		Click("OnResume");
		Assert.Equal("gameHUDObj", Panels);
		// Escape toggles between the pause panel and the game HUD.
		Engine.PressKey(KeyCode.Escape);
		Assert.Equal("pauseObj", Panels);
		Engine.PressKey(KeyCode.Escape);
		Assert.Equal(GameManager.MainStates.GAME, State);
		Assert.Equal("gameHUDObj", Panels);
	}

	[Fact]
	public void Restart_replays_the_level_and_main_menu_leaves_it()
	{
		ToMenu();
		Arrive(2);
		Click("GameOver");
		// The instance is kept to show that restart builds a new LevelManager.
		LevelManager before = LevelManager.Instance;
		Click("OnRestart");
		Assert.NotSame(before, LevelManager.Instance);
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal(2, Gui.level1);
		Assert.Equal("gameHUDObj", Panels);
		Assert.Equal(0, levelCompleteTrigger.counter);

		Click("OnPause");
		Click("OnMainMenu");
		// One more frame lets the menu scene finish loading before it is checked.
		Engine.Frame();
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(GameManager.MainStates.MENU, State);
		Assert.Equal("mainMenuObj", Panels);
		Assert.Equal(0, Gui.level1);
		Assert.False(Gui.MissionNumber1);
	}

	[Fact]
	public void Game_over_shows_an_ad_and_its_panel()
	{
		ToMenu();
		Arrive(3);
		Printed();
		Click("GameOver");
		Assert.Contains("AdMob: showing interstitial", Printed());
		Assert.Equal(GameManager.MainStates.GAMEOVER, State);
		Assert.Equal("gameOverObj", Panels);
	}

	/// <summary>
	/// Reports activeSelf of the three camera objects in order, for comparison with an expected
	/// pattern.
	/// </summary>
	static bool[] Cams() { return new[] { Gui.Cam1, Gui.Cam2, Gui.Cam3 }.Select(c => c.activeSelf).ToArray(); }

	[Fact]
	public void Cameras_switch_one_at_a_time_and_the_horn_sounds()
	{
		ToMenu();
		Arrive(1);
		Click("camera2");
		// Only cam2 is set, and only Cam2's object is active.
		Assert.True(Gui.cam2 && !Gui.cam1 && !Gui.cam3);
		Assert.Equal(new[] { false, true, false }, Cams());
		Click("camera3");
		Assert.Equal(new[] { false, false, true }, Cams());
		Click("camera1");
		Assert.Equal(new[] { true, false, false }, Cams());
		Click("Horn");
		Assert.True(SoundManager.Instance.s1[5].isPlaying);
	}
}
