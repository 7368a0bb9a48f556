/*
 * Lists gender values, with Unknown first as the default zero value.
 */
namespace GoogleMobileAds.Api
{
	public enum Gender
	{
		Unknown,
		
		Male,
		
		Female
	}
}
