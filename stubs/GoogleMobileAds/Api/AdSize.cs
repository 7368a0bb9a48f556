// Stand-in of the ad service's banner size: no ads are served here.
namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize(320, 50);

		public int Width { get; }
		public int Height { get; }

		public AdSize(int width, int height)
		{
			Width = width;
			Height = height;
		}
	}
}
