/*
 * Checks the menu screens: panels and Escape, quitting, the train showroom and its purchases,
 * mission and level pickers with their saved locks, paid and unpaid purchases, outside links, the
 * rewarded video and what survives a restart. Most tests start with ToMenu. Saved values are read
 * back through PlayerPrefs, whose file each Play instance deletes first. StartAgain stands for a
 * new launch: statics are reset and saved preferences are kept.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void Screens_show_their_own_panel_and_quit_ends_the_game()
	{
		ToMenu();
		Assert.Equal("mainMenuObj", Panels);
		Click("OnHowToPlay");
		Assert.Equal("howToPlayObj", Panels);
		Engine.PressKey(KeyCode.Escape);
		Assert.Equal("mainMenuObj", Panels);
		Click("forQuit");
		Assert.Equal("quitObj", Panels);
		Click("OnNoQuit");
		Assert.Equal("mainMenuObj", Panels);
		Click("forQuit");
		Click("Quit");
		// Quit sets Engine.quit and prints the quit line.
		Assert.True(Engine.quit);
		Assert.Contains("Application: quit", Printed());
	}

	[Fact]
	public void Showroom_glides_between_four_stands_and_a_pick_opens_the_levels()
	{
		ToMenu();
		Click("OnPlay");
		Assert.Equal(GameManager.MainStates.TRAIN, State);
		Assert.Equal("SelectTrain", Panels);
		// Three TrainPlus presses go from stand 1 to stand 4, where the plus button is disabled
		// and stand 4's buy, lock and select objects show.
		for (int stand = 2; stand <= 4; stand++)
			Click("TrainPlus");
		Assert.False(Gui.TrainMenuPlus.GetComponent<Button>().interactable);
		Assert.True(Gui.TrainMenuMinus.GetComponent<Button>().interactable);
		Assert.True(Gui.buy25k.activeSelf && Gui.lock25k.activeSelf && Gui.select25k.activeSelf && !Gui.buy15k.activeSelf);
		Assert.True(Gui.Train4.activeSelf && !Gui.Train1.activeSelf);
		Run(4);
		// After 4 s the showroom camera is within 0.1 of the stand 4 marker.
		Assert.True((Gui.lerpcamera.transform.position - Gui.lerpPos4.transform.position).magnitude < 0.1f);

		Click("TrainMinus");
		Assert.True(Gui.buy20k.activeSelf && !Gui.buy25k.activeSelf && Gui.TrainMenuPlus.GetComponent<Button>().interactable);
		Click("TrainMinus");
		Click("TrainMinus");
		// Three TrainMinus presses return to stand 1, where minus is disabled and no buy, lock or
		// select object shows.
		Assert.False(Gui.TrainMenuMinus.GetComponent<Button>().interactable);
		Assert.False(Gui.buy15k.activeSelf || Gui.lock15k.activeSelf || Gui.select15k.activeSelf);

		Click("SelectTrain4");
		Assert.Equal(4, Gui.SelectedTrain);
		Assert.Equal(GameManager.MainStates.LEVELS, State);
		Assert.Equal("levelsObj", Panels);
		// The object tagged "Finish" has an enabled Camera once a train is picked.
		Assert.True(GameObject.FindGameObjectWithTag("Finish").GetComponent<Camera>().enabled);

		// Back by the main menu from a level left at stand 4, the showroom starts again at stand 1.
		for (int stand = 2; stand <= 4; stand++)
			Click("TrainPlus");
		Click("Level1");
		Click("OnMainMenu");
		Click("OnPlay");
		Click("TrainPlus");
		Assert.Equal(2, Gui.TrainMenuNumber);
		Assert.True(Gui.Train2.activeSelf && Gui.buy15k.activeSelf);
	}

	[Fact]
	public void Buying_a_train_takes_its_points_or_says_they_are_too_few()
	{
		ToMenu();
		// Click passes 15000 to selectbutton; 20000 - 15000 leaves 5000, and train15kbuy is saved
		// as 2.
		PlayerPrefs.SetInt("totalscore", 20000);
		Click("OnPlay");
		Click("TrainPlus");
		Click("selectbutton", 15000);
		Assert.Equal(5000, PlayerPrefs.GetInt("totalscore"));
		Assert.Equal(2, PlayerPrefs.GetInt("train15kbuy"));
		Assert.False(Gui.buy15k.activeSelf || Gui.lock15k.activeSelf || Gui.select15k.activeSelf);
		Assert.True(Gui.Train2.GetComponent<Button>().interactable);
		Assert.Equal("5000", Gui.totalscore.text);

		// 20000 is more than the 5000 left, so the short-of-points panel opens and nothing is
		// saved or unlocked.
		Click("selectbutton", 20000);
		Assert.True(Gui.cashnotenoughpanel.activeSelf);
		Assert.Equal(5000, PlayerPrefs.GetInt("totalscore"));
		Assert.Equal(0, PlayerPrefs.GetInt("train20kbuy"));
		Assert.False(Gui.Train3.GetComponent<Button>().interactable);
		Click("closecasherrorpanel");
		Assert.False(Gui.cashnotenoughpanel.activeSelf);
	}

	[Fact]
	public void Missions_open_their_level_pickers_and_saved_keys_lift_locks()
	{
		// Saved before ToMenu so the menu reads them at startup. levellocked2 = 2 and levellocked4
		// = 4 match their levels, and the lock list drops level2lock and mission2Lock.
		// levellocked9 = 8 does not equal 9, so level9lock still shows.
		PlayerPrefs.SetInt("levellocked2", 2);
		PlayerPrefs.SetInt("levellocked4", 4);
		PlayerPrefs.SetInt("levellocked9", 8);
		ToMenu();
		Assert.Equal("level3lock level5lock level6lock mission3Lock level8lock level9lock", Locks);

		Click("OnPlay");
		Click("SelectTrain1");
		foreach ((string mission, GameManager.MainStates state, string panels) in new[] {
			("mission1", GameManager.MainStates.LEVEL1, "levelsObj SelectLevel1"),
			("mission2", GameManager.MainStates.LEVEL2, "levelsObj SelectLevel2"),
			("mission3", GameManager.MainStates.LEVEL3, "levelsObj SelectLevel3") })
		{
			// Each mission sets its own picker state and shows its picker beside levelsObj.
			Click(mission);
			Assert.Equal(state, State);
			Assert.Equal(panels, Panels);
		}
		// Escape from the LEVEL3 picker goes back to LEVELS.
		Engine.PressKey(KeyCode.Escape);
		Assert.Equal(GameManager.MainStates.LEVELS, State);
		Assert.Equal("levelsObj", Panels);
		Click("mission1");
		Click("levelcancel");
		Assert.Equal(GameManager.MainStates.LEVELS, State);
		Assert.Equal("levelsObj", Panels);
		// missioncancel goes back to the showroom state, TRAIN.
		Click("missioncancel");
		Assert.Equal(GameManager.MainStates.TRAIN, State);
		Click("menu_modeSelection");
		Assert.Equal("SelectTrain", Panels);
	}

	[Fact]
	public void Unpaid_purchases_change_nothing()
	{
		ToMenu();
		// Billing.pays is left at the value the reset gives it, so neither purchase goes through.
		Click("RemoveAdds");
		Click("unlocklevel");
		Assert.Contains("Billing: removeads was not paid", Printed());
		Assert.Equal(0, PlayerPrefs.GetInt("Removeads"));
		Assert.Equal(0, PlayerPrefs.GetInt("levellocked2"));
		Assert.Equal("level2lock level3lock mission2Lock level5lock level6lock mission3Lock level8lock level9lock", Locks);
	}

	[Fact]
	public void Paid_purchases_stop_the_ads_and_open_every_level()
	{
		ToMenu();
		// With pays set, both purchases succeed.
		Billing.pays = true;
		Click("RemoveAdds");
		Assert.Equal(1, PlayerPrefs.GetInt("Removeads"));
		Assert.Contains("AdMob: hiding 320x50 view at TopLeft", Printed());
		Click("unlocklevel");
		for (int level = 2; level <= 9; level++)
			Assert.Equal(level, PlayerPrefs.GetInt("levellocked" + level));
		// An empty list means no lock object is shown.
		Assert.Equal("", Locks);

		// With Removeads saved, no ad call is made anywhere.
		Printed();
		foreach (string button in new[] { "OnPlay", "forQuit", "Level1", "OnPause", "GameOver", "LevelComplete", "OnMainMenu" })
			Click(button);
		Engine.PressKey(KeyCode.Escape);
		Assert.Equal(GameManager.MainStates.QUIT, State);
		Assert.DoesNotContain("showing", Printed());
		// StartAgain keeps the saved Removeads, so the next startup shows no ad either.
		StartAgain();
		ToMenu();
		Assert.DoesNotContain("AdMob: showing", Printed());
	}

	[Fact]
	public void Links_reach_the_share_sheet_and_the_browser()
	{
		ToMenu();
		foreach (string link in new[] { "OnShare", "OnMoreApps", "OnLikeUs", "Military", "Drive" })
			Scenes.Click(link);
		Assert.Equal(new[] {
			"Share: Railbus Train Simulator https://play.google.com/store/apps/details?id=com.example.traingame",
			"Application: open https://play.google.com/store/apps/dev?id=0000000000000000000",
			"Application: open https://web.facebook.com/placeholder-page/",
			"Application: open https://play.google.com/store/apps/details?id=com.example.trucksim",
			"Application: open https://play.google.com/store/apps/details?id=com.example.parkingsim" }, Printed().TrimEnd().Split('\n')[^5..]);
	}

	[Fact]
	public void Rewarded_video_is_shown_when_ready()
	{
		ToMenu();
		Click("watchvideo");
		Assert.Contains("Unity Ads: showing rewardedVideo, game sample-unity-game", Printed());
		Assert.False(Gui.watchvideoerrorpanel.activeSelf);
	}

	[Fact]
	public void Without_a_ready_video_the_error_panel_opens_and_closes()
	{
		// An empty ad id set before StartAgain leaves no video ready. The Play constructor sets
		// the sample id again for the next test.
		Scenes.unityAdsId = "";
		StartAgain();
		ToMenu();
		Click("watchvideo");
		Assert.DoesNotContain("Unity Ads", Printed());
		Assert.True(Gui.watchvideoerrorpanel.activeSelf);
		Click("cancelWatchVideo");
		Assert.False(Gui.watchvideoerrorpanel.activeSelf);
	}

	[Fact]
	public void Points_bought_trains_and_unlocked_levels_survive_a_restart()
	{
		ToMenu();
		PlayerPrefs.SetInt("totalscore", 15000);
		// From 15000 points, buying the second train leaves 0. Level 1 then adds 1500, and Run(5)
		// passes the 4 s it takes to complete.
		Click("selectbutton", 15000);
		Arrive(1);
		Run(5);
		Assert.Equal(GameManager.MainStates.LEVELCOMPLETE, State);

		StartAgain();
		ToMenu();
		// After the restart the saved 1500 points, the bought train and the unlocked level 2 are
		// all shown.
		Assert.Equal("1500", Gui.totalscore.text);
		Assert.True(Gui.Train2.GetComponent<Button>().interactable);
		Assert.False(Gui.level2lock.activeSelf);
	}
}
