// Stand-in for Google Mobile Ads, which can't be had here: an interstitial loads unless a test's or the example's
// own call says that none is to be had.
using System;

namespace GoogleMobileAds.Api
{
	public class BannerView { }

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() => new AdRequest();
		}
	}

	public class InterstitialAd
	{
		public static bool NoneToBeHad;
		readonly string adUnitId;
		bool loaded;
		public InterstitialAd(string adUnitId) => this.adUnitId = adUnitId;
		public void LoadAd(AdRequest request) => loaded = !NoneToBeHad;
		public bool IsLoaded() => loaded;

		// A shown interstitial is used up.
		public void Show()
		{
			loaded = false;
			Console.WriteLine("Showing interstitial " + adUnitId);
		}
	}
}
