// Stand-in for the Google Mobile Ads SDK: named by the ad client interfaces, called by nothing.
namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
	}
}
