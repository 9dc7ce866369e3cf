// Stands in for the AppLovin ad SDK. No ad is fetched: with an SDK key set, an interstitial or a
// rewarded video counts as loaded once preloaded, and showing one prints the line it would show.
using System;

public static class AppLovin
{
	static string sdkKey;
	static bool rewardedLoaded;

	public static void SetSdkKey(string key) { sdkKey = key; }
	public static void InitializeSdk() { Print("initialized"); }
	public static void PreloadInterstitial() { Print("loaded interstitial"); }

	public static void LoadRewardedInterstitial()
	{
		rewardedLoaded = !string.IsNullOrEmpty(sdkKey);
		Print("loaded rewarded video");
	}

	public static void ShowRewardedInterstitial()
	{
		if (rewardedLoaded) Print("showing rewarded video");
		rewardedLoaded = false;
	}

	static void Print(string what)
	{
		if (!string.IsNullOrEmpty(sdkKey)) Console.WriteLine($"AppLovin: {what}, sdk key {sdkKey}");
	}
}
