// Stand-in for the Chartboost ad SDK: the places in the game where an interstitial may show.
namespace ChartboostSDK
{
	public enum CBLocation
	{
		GameLoopEnd,
		MainMenu
	}
}
