// Stands in for the Google Mobile Ads plugin's interstitial and rewarded video ads. No ad is
// fetched: an ad counts as loaded once it was loaded with a unit id, and showing it prints the
// line the ad would show on screen; showing one that is not loaded shows nothing.
using System;

namespace GoogleMobileAds.Api
{
	public class InterstitialAd
	{
		readonly string unitId;
		bool loaded;
		public InterstitialAd(string adUnitId) { unitId = adUnitId; }

		public void LoadAd(AdRequest request)
		{
			loaded = !string.IsNullOrEmpty(unitId);
			if (loaded) Console.WriteLine("AdMob: loaded interstitial, unit " + unitId);
		}

		public bool IsLoaded() { return loaded; }

		public void Show()
		{
			if (loaded) Console.WriteLine("AdMob: showing interstitial, unit " + unitId);
			loaded = false;
		}

		public void Destroy()
		{
			Console.WriteLine("AdMob: destroyed interstitial, unit " + unitId);
			loaded = false;
		}
	}

	public class RewardBasedVideoAd
	{
		static RewardBasedVideoAd instance;
		public static RewardBasedVideoAd Instance { get { return instance ?? (instance = new RewardBasedVideoAd()); } }
		string unitId;

		public void LoadAd(AdRequest request, string adUnitId)
		{
			unitId = adUnitId;
			if (IsLoaded()) Console.WriteLine("AdMob: loaded rewarded video, unit " + unitId);
		}

		public bool IsLoaded() { return !string.IsNullOrEmpty(unitId); }

		public void Show()
		{
			if (IsLoaded()) Console.WriteLine("AdMob: showing rewarded video, unit " + unitId);
			unitId = null;
		}
	}
}
