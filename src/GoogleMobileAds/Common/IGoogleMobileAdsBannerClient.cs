/*
 * Declares the operations for creating, loading a request into, showing, hiding and destroying a
 * banner view.
 */
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
	internal interface IGoogleMobileAdsBannerClient
	{
		void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);
		
		void LoadAd(AdRequest request);
		
		void ShowBannerView();
		
		void HideBannerView();
		
		void DestroyBannerView();
	}
}
