/*
 * Declares one notification per ad lifecycle event; only load failure carries a message.
 */
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
	internal interface IAdListener
	{
		void FireAdLoaded();

		void FireAdFailedToLoad(string message);

		void FireAdOpened();

		void FireAdClosing();

		void FireAdClosed();

		void FireAdLeftApplication();
	}
}
