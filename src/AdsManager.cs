using UnityEngine;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

/// <summary>
/// Fronts the four ad networks: AdMob (banner, native ads, interstitial, rewarded video), Unity Ads,
/// Heyzap and AppLovin. Made on first use; adInitialize's Awake gives it the unit ids.
/// </summary>
public class AdsManager {

	static AdsManager instance;
	public static AdsManager Instance { get { if (instance == null) instance = new AdsManager(); return instance; } }
	/// <summary>Set before initAdmobBanner: the banner sits at the top left instead of the top.</summary>
	public static bool BannerAtLeft;

	IBannerClient banner, smallNative, mediumNative, largeNative;
	InterstitialAd interstitial;
	string interstitialId;

	public void initAdmobBanner(string id)
	{
		banner = LoadView(id, AdSize.Banner, BannerAtLeft ? AdPosition.TopLeft : AdPosition.Top);
	}

	public void initSmallNativeAd(string id, int width, int height, AdPosition position)
	{
		smallNative = LoadNativeAd(id, width, height, position);
	}

	public void initMediumNativeAd(string id, int width, int height, AdPosition position)
	{
		mediumNative = LoadNativeAd(id, width, height, position);
	}

	public void initLargeNativeAd(string id, int width, int height, AdPosition position)
	{
		largeNative = LoadNativeAd(id, width, height, position);
	}

	static IBannerClient LoadView(string id, AdSize size, AdPosition position)
	{
		IBannerClient view = new BannerClient();
		view.CreateBannerView(id, size, position);
		view.LoadAd(new AdRequest());
		return view;
	}

	// Native ads stay hidden until showNativeAds asks for them.
	static IBannerClient LoadNativeAd(string id, int width, int height, AdPosition position)
	{
		IBannerClient view = LoadView(id, new AdSize(width, height), position);
		view.HideBannerView();
		return view;
	}

	public void showBanner() { banner.ShowBannerView(); }
	public void hideBanner() { banner.HideBannerView(); }

	/// <summary>size is "small", "medium" or "large".</summary>
	public void showNativeAds(string size)
	{
		if (size == "small") smallNative.ShowBannerView();
		else if (size == "medium") mediumNative.ShowBannerView();
		else if (size == "large") largeNative.ShowBannerView();
	}

	public void hideSmallNativeAd() { smallNative.HideBannerView(); }
	public void hideMediumNativeAd() { mediumNative.HideBannerView(); }
	public void hideLargeNativeAd() { largeNative.HideBannerView(); }

	public void initAdmobInterstitial(string id)
	{
		interstitialId = id;
		interstitial = new InterstitialAd(id);
		interstitial.LoadAd(new AdRequest());
	}

	/// <summary>Shows the interstitial when it is loaded, then loads the next one.</summary>
	public void ShowInterstitial()
	{
		if (interstitial.IsLoaded()) {
			interstitial.Show();
			initAdmobInterstitial(interstitialId);
		}
	}

	/// <summary>Destroys the interstitial, then loads the next one, as a show does.</summary>
	public void HideAdmobInterstitial() { interstitial.Destroy(); initAdmobInterstitial(interstitialId); }

	public void Levelcomplete() { ShowInterstitial(); }
	public void Levelpaused() { ShowInterstitial(); }
	public void Levelquit() { ShowInterstitial(); }
	public void levelfailed() { ShowInterstitial(); }

	public void RequestRewardBasedVideo(string id) { RewardBasedVideoAd.Instance.LoadAd(new AdRequest(), id); }

	public void ShowRewardBasedVideo()
	{
		if (RewardBasedVideoAd.Instance.IsLoaded())
			RewardBasedVideoAd.Instance.Show();
	}

	public void InitUnityAds(string id) { Advertisement.Initialize(id); }

	public void ShowUnityADS()
	{
		if (Advertisement.IsReady("video"))
			Advertisement.Show("video");
	}

	/// <summary>With no rewarded video ready, GUIManager's watch-video error panel opens instead.</summary>
	public void showRewardedUnity()
	{
		if (Advertisement.IsReady("rewardedVideo"))
			Advertisement.Show("rewardedVideo");
		else
			GUIManager.Instance.watchvideoerrorpanel.SetActive(true);
	}

	public void InitHeyzap(string id) { HeyzapAds.Start(id); }
	public void heyzapShow() { HeyzapAds.ShowInterstitial(); }
	public void showTestSuite() { HeyzapAds.ShowMediationTestSuite(); }

	public void InitAppLovin(string sdkKey)
	{
		AppLovin.SetSdkKey(sdkKey);
		AppLovin.InitializeSdk();
	}

	public void LoadAppLovin() { AppLovin.PreloadInterstitial(); }
	public void LoadAppLovinRewardedVideo() { AppLovin.LoadRewardedInterstitial(); }
	public void ShowAppLovinRewardedVideo() { AppLovin.ShowRewardedInterstitial(); }
}
