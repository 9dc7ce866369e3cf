// Stands in for the Heyzap ad mediation SDK. No ad is fetched: once started with a publisher id,
// an interstitial or the mediation test suite prints the line it would show on screen.
using System;

public static class HeyzapAds
{
	static string publisherId;

	public static void Start(string id)
	{
		publisherId = id;
		Print("started");
	}

	public static void ShowInterstitial() { Print("showing interstitial"); }
	public static void ShowMediationTestSuite() { Print("showing mediation test suite"); }

	static void Print(string what)
	{
		if (!string.IsNullOrEmpty(publisherId)) Console.WriteLine($"Heyzap: {what}, publisher {publisherId}");
	}
}
