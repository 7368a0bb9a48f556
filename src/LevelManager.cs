using UnityEngine;
//added google ad mob plugin

public class LevelManager: MonoBehaviour
{
	// The banner of the last start, destroyed when the scene starts again.
	private static GoogleMobileAds.Api.BannerView bannerView;

	// Use this for initialization
	void Start () {
		// The banner is requested once, when this object starts.
		RequestBanner();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	private void RequestBanner(){
		// This ad unit ID is meant to be replaced with a real one.
		var BANNER_UNIT_ID = "YOUR_BANNER_AD_UNIT_ID";
		
		
		// The banner sits at the top of the screen in the standard banner size.
		if(bannerView != null){
			bannerView.Destroy();
		}
		bannerView = new GoogleMobileAds.Api.BannerView( BANNER_UNIT_ID, GoogleMobileAds.Api.AdSize.Banner, GoogleMobileAds.Api.AdPosition.Top );
		// Create an empty ad request.
		GoogleMobileAds.Api.AdRequest request = new GoogleMobileAds.Api.AdRequest.Builder().Build();
		
		//Load the banner with the Request
		bannerView.LoadAd(request);
	}
}
