// Stand-in of the ad service: no ads are served here. It prints each call and keeps the last
// banner's state.
using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
	public class StandInBannerClient : IGoogleMobileAdsBannerClient
	{
		public static string adUnitId;
		public static AdSize adSize;
		public static AdPosition position;
		public static bool adLoaded;

		public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			Console.WriteLine("banner " + adUnitId + " " + adSize.Width + "x" + adSize.Height + " at " + position);
			StandInBannerClient.adUnitId = adUnitId;
			StandInBannerClient.adSize = adSize;
			StandInBannerClient.position = position;
			adLoaded = false;
		}

		public void LoadAd(AdRequest request)
		{
			Console.WriteLine("banner load");
			adLoaded = true;
		}

		public void ShowBannerView() { Console.WriteLine("banner show"); }

		public void HideBannerView() { Console.WriteLine("banner hide"); }

		public void DestroyBannerView() { Console.WriteLine("banner destroy"); }
	}
}
