// Stand-in for the Chartboost ad SDK: no ad service is reached and no ad is ever shown. Caching
// marks a location as holding an interstitial; showing one uses it up.
using System.Collections.Generic;

namespace ChartboostSDK
{
	public class Chartboost
	{
		static readonly HashSet<CBLocation> cached = new HashSet<CBLocation>();

		public static void cacheInterstitial(CBLocation location)
		{
			cached.Add(location);
		}

		public static bool hasInterstitial(CBLocation location)
		{
			return cached.Contains(location);
		}

		public static void showInterstitial(CBLocation location)
		{
			cached.Remove(location);
		}
	}
}
