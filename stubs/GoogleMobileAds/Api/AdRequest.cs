// Stand-in of the ad service's request: no ads are served here.
namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		private AdRequest() { }

		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}
}
