// Stands in for the Google Mobile Ads plugin's native banner client (IBannerClient). No ad is
// fetched: a view counts as loaded once it was loaded with a unit id, and each call on a loaded
// view prints the line the ad would show on screen.
using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
	internal class BannerClient : IBannerClient
	{
#pragma warning disable 67
		public event EventHandler<EventArgs> OnAdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public event EventHandler<EventArgs> OnAdOpening;
		public event EventHandler<EventArgs> OnAdClosed;
		public event EventHandler<EventArgs> OnAdLeavingApplication;
#pragma warning restore 67
		string unitId;
		AdSize size;
		AdPosition position;
		bool loaded;

		public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			unitId = adUnitId;
			size = adSize;
			this.position = position;
		}

		public void LoadAd(AdRequest request)
		{
			loaded = !string.IsNullOrEmpty(unitId);
			Print("loaded");
		}

		public void ShowBannerView() { Print("showing"); }
		public void HideBannerView() { Print("hiding"); }

		public void DestroyBannerView()
		{
			Print("destroyed");
			loaded = false;
		}

		void Print(string what)
		{
			if (loaded) Console.WriteLine($"AdMob: {what} {size.Width}x{size.Height} view at {position}, unit {unitId}");
		}
	}
}
