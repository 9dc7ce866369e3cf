/*
 * Checks the startup scene: each ad network is set up once before the menu loads, each startup ad
 * control reaches its network, and the instantiated canvas is kept across scenes and wired to each
 * menu scene's showroom. Output is read with Printed, which also clears it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class StartupTests : Play
{
	[Fact]
	public void Startup_sets_up_every_network_once_then_loads_the_menu()
	{
		Run(5.9f);
		// The menu scene loads between 5.9 s and 6.1 s, which is why ToMenu runs 6.1 s.
		Assert.Equal(0, Application.loadedLevel);
		Run(0.2f);
		Assert.Equal(1, Application.loadedLevel);
		string printed = Printed();
		foreach (string setup in new[] { "AdMob: loaded 320x50 view at TopLeft, unit sample-banner", "AdMob: loaded interstitial, unit sample-interstitial",
			"Unity Ads: initialized", "Heyzap: started", "AppLovin: initialized", "AppLovin: loaded interstitial", "AppLovin: loaded rewarded video",
			"AdMob: loaded 280x80 view at Bottom, unit sample-native-small", "AdMob: loaded 280x132", "AdMob: loaded 280x250" })
			Assert.Single(printed.Split('\n'), l => l.StartsWith(setup));

		// Back in the startup scene, nothing is set up again and no scene is loaded.
		Engine.Load(0);
		Run(7);
		// After 7 s in scene 0 the loaded level is still 0, and nothing is printed.
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal("", Printed());
	}

	[Fact]
	public void Startup_ad_controls_reach_their_networks()
	{
		// Clears what the startup printed, so each control's line can be matched.
		Printed();
		foreach ((string control, string shown) in new[] {
			("showAdmobBanner", "AdMob: showing 320x50 view at TopLeft, unit sample-banner"),
			("hideAdmobBanner", "AdMob: hiding 320x50 view at TopLeft"),
			("showSmallNativeAd", "AdMob: showing 280x80 view at Bottom, unit sample-native-small"),
			("showmediumNativeAd", "AdMob: showing 280x132 view at Center, unit sample-native-medium"),
			("showlargeNativeAd", "AdMob: showing 280x250 view at Center, unit sample-native-large"),
			("hideSmallNativeAd", "AdMob: hiding 280x80"), ("hideMediumNativeAd", "AdMob: hiding 280x132"), ("hideLargeNativeAd", "AdMob: hiding 280x250"),
			("showAdmobInterstitial", "AdMob: showing interstitial, unit sample-interstitial"),
			("requestAdmobRewarded", "AdMob: loaded rewarded video, unit sample-rewarded"),
			("showAdmobRewarded", "AdMob: showing rewarded video"),
			("showApplovinAD", "AppLovin: showing rewarded video, sdk key sample-applovin-key"),
			("showUnityAD", "Unity Ads: showing video, game sample-unity-game"),
			("showHeyzap", "Heyzap: showing interstitial, publisher sample-heyzap"),
			("showTestSuite", "Heyzap: showing mediation test suite"),
			("hideInterstitial", "AdMob: destroyed interstitial") })
		{
			Scenes.Click(control);
			// Each control's line is checked as a prefix of all that was printed since the
			// previous control.
			Assert.StartsWith(shown, Printed());
		}
		// Each ad is shown once per load: a second show shows nothing.
		foreach (string control in new[] { "showAdmobRewarded", "showApplovinAD" })
			Scenes.Click(control);
		Assert.Equal("", Printed());
		// The hidden interstitial is loaded again, so the next one shows.
		Scenes.Click("showAdmobInterstitial");
		Assert.StartsWith("AdMob: showing interstitial", Printed());
	}

	[Fact]
	public void Shared_canvas_is_made_once_wired_to_the_showroom_and_kept()
	{
		ToMenu();
		// The shared canvas is found by the "(Clone)" suffix that Instantiate adds to its name.
		GameObject canvas = GameObject.Find("Canvas(Clone)");
		Assert.Same(GameObject.FindGameObjectWithTag("cameralerp"), Gui.lerpcamera);
		// The four showroom markers carry the tags p1 to p4, and the camera starts on the first.
		Assert.Equal(new[] { "p1", "p2", "p3", "p4" }, new[] { Gui.lerpPos1, Gui.lerpPos2, Gui.lerpPos3, Gui.lerpPos4 }.Select(p => p.tag));
		Assert.Equal(Gui.lerpPos1.transform.position, Gui.lerpcamera.transform.position);

		Arrive(1);
		Assert.Same(canvas, GameObject.Find("Canvas(Clone)"));
		Click("OnNextLevel");
		Engine.Frame();
		Assert.Equal(1, Application.loadedLevel);
		// After the menu scene loads again, the kept object is the same canvas and there is still
		// only one GUIManager.
		Assert.Same(canvas, Object.FindObjectOfType<Dontdestroyonload>().gameObject);
		Assert.Single(Object.FindObjectsOfType<GUIManager>());

		// The new menu scene's showroom camera is wired and glides toward stand 2.
		Assert.Same(GameObject.FindGameObjectWithTag("cameralerp"), Gui.lerpcamera);
		// The distance to stand 2 before the press; after 3 s it must be under a tenth of that.
		float gap = (Gui.lerpPos2.transform.position - Gui.lerpcamera.transform.position).magnitude;
		Click("TrainPlus");
		Run(3);
		Assert.True((Gui.lerpPos2.transform.position - Gui.lerpcamera.transform.position).magnitude < gap / 10);
	}
}
