/*
 * Lists the six screen anchors a banner view can be placed at.
 */
namespace GoogleMobileAds.Api
{
	public enum AdPosition
	{
		Top,
		
		Bottom,
		
		TopLeft,
		
		TopRight,
		
		BottomLeft,
		
		BottomRight
	}
}
