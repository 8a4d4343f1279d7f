// Stand-in for the Google Mobile Ads SDK: named by IGoogleMobileAdsBannerClient, called by nothing.
namespace GoogleMobileAds.Api
{
	public class AdSize
	{
	}
}
