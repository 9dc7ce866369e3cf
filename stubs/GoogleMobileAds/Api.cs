// Stands in for the Google Mobile Ads plugin's data types: an ad request, a size, and the event
// arguments that the plugin's client interfaces name.
using System;

namespace GoogleMobileAds.Api
{
	public class AdRequest { }

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize(320, 50);
		public int Width { get; }
		public int Height { get; }
		public AdSize(int width, int height) { Width = width; Height = height; }
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message { get; set; }
	}

	public class CustomNativeEventArgs : EventArgs { }
}
