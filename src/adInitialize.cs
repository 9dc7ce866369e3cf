/*
 * Sets up the ad networks through the shared AdsManager singleton the first time this component
 * wakes, then moves on to the next scene in build order after a delay. The other public methods
 * only pass calls on to AdsManager and keep no state, so they suit UI button events. Ad unit ids,
 * the rewarded video id, and the native ad sizes and positions all come from fields set in the
 * Inspector.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class adInitialize : MonoBehaviour {
	[SerializeField]
	string BannerId;
	[SerializeField]
	string InterstitialId;
	[SerializeField]
	string unityid;
	[SerializeField]
	string heyzappid;
	[SerializeField]
	string admobRewardedVideo;
	
	public string smallNativeID;
	public string mediumNativeID;
	public string largeNativeID;
	
	public AdPosition smallNativePosition;
	public AdPosition mediumNativePosition;
	public AdPosition largeNativePosition;

	[SerializeField]
	private string AppLovin_sdk_Key = string.Empty;

    [SerializeField]
    private float loadingtime=6f;
	public int smallheight=80;
	public int smallwidth=280;
	
	public int mediumheight=132;
	public int mediumwidth=280;
	
	public int largeheight=250;
	public int largewidth=280;
	/// <summary>
	/// Static, so it stays false across scene loads for the rest of the session. A later copy of
	/// this component in a reloaded scene skips all ad setup and never schedules the scene change.
	/// </summary>
	public static bool initializeOnce=true;
	void Awake()
	{
		// Runs on every Awake, even when setup is skipped, so the game resumes normal speed after
		// any earlier pause.
		Time.timeScale = 1;
		if (initializeOnce) {
			initializeOnce=false;
			AdsManager.BannerAtLeft=true;
			AdsManager.Instance.initAdmobBanner(BannerId);
			AdsManager.Instance.initAdmobInterstitial(InterstitialId);
			AdsManager.Instance.InitUnityAds (unityid);
			AdsManager.Instance.InitHeyzap(heyzappid);
			AdsManager.Instance.InitAppLovin(AppLovin_sdk_Key);
			AdsManager.Instance.LoadAppLovin ();
			AdsManager.Instance.LoadAppLovinRewardedVideo ();
			// Sizes are passed as width then height, so with the defaults the small ad is 280 by
			// 80.
			AdsManager.Instance.initSmallNativeAd(smallNativeID,smallwidth,smallheight,smallNativePosition);
			AdsManager.Instance.initMediumNativeAd(mediumNativeID,mediumwidth,mediumheight,mediumNativePosition);
			AdsManager.Instance.initLargeNativeAd(largeNativeID,largewidth,largeheight,largeNativePosition);
			// Invoke finds the method by its name, so renaming ShowNextLevel stops the scene
			// change without a compile error. The delay runs on scaled time, which is why
			// timeScale is reset to 1 first.
			Invoke ("ShowNextLevel",loadingtime);

		}
	}
		void ShowNextLevel ()
		{
			// Loads the scene after the current one by build index. With the default 6 seconds,
			// scene 0 moves to scene 1 about six seconds after Awake.
			Application.LoadLevel (Application.loadedLevel + 1);
		}

	public void hideInterstitial(){

		AdsManager.Instance.HideAdmobInterstitial ();
	}
	public void requestAdmobRewarded()
	{
		// The admobRewardedVideo id is passed only here, so call this before showAdmobRewarded.
		AdsManager.Instance.RequestRewardBasedVideo (admobRewardedVideo);

	}
	public void showAdmobRewarded(){
		
		AdsManager.Instance.ShowRewardBasedVideo ();
	}


	public void showSmallNativeAd(){
		
		AdsManager.Instance.showNativeAds ("small");
	}
	public void showmediumNativeAd(){
		
		AdsManager.Instance.showNativeAds ("medium");
	}
	public void showlargeNativeAd(){
		
		AdsManager.Instance.showNativeAds ("large");
	}
	
	public void showAdmobBanner()
	{
		AdsManager.Instance.showBanner();
	}
	
	public void hideSmallNativeAd(){
		AdsManager.Instance.hideSmallNativeAd ();
	}
	
	public void hideMediumNativeAd(){
		AdsManager.Instance.hideMediumNativeAd ();
	}
	public void hideLargeNativeAd(){
		AdsManager.Instance.hideLargeNativeAd ();
		print ("hide large native ad");
	}
	public void hideAdmobBanner()
	{
		AdsManager.Instance.hideBanner();
	}
	
	public void showAdmobInterstitial(){
		
			AdsManager.Instance.ShowInterstitial ();
	}

	public void showApplovinAD()
	{
					AdsManager.Instance.ShowAppLovinRewardedVideo ();

	}
	public void showUnityAD()
	{
		AdsManager.Instance.ShowUnityADS ();
	}
	
	public void showHeyzap(){
		AdsManager.Instance.heyzapShow ();
	}

    public void showTestSuite()
    {
        AdsManager.Instance.showTestSuite();
    }
}
