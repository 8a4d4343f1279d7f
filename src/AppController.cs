using UnityEngine;
using ChartboostSDK;

/// <summary>
/// The game's shared state, read and written by the scripts. Sits in the main menu scene, where it
/// shows the ad that HomeButton asks for.
/// </summary>
public class AppController : MonoBehaviour {

	public static bool volume = true;
	public static bool music = true;
	
	public static int score;
	public static int highscore;
	public static int totalscore;
	// Round time; HomeButton resets it to 100.
	public static float timer = 100;
	public static bool timeover;
	
	public static bool taskopen;
	public static bool taskking;
	
	public static int alreadyRated;
	public static bool chartBoostShow;
	public static bool chartBoostMainMenu;
	
	// Task counters and flags.
	public static int allintray;
	public static int allinfish;
	public static int numberdial;
	public static int armbandage;
	public static int eyebro;
	public static int nailpol;
	public static int xray;
	public static int tab;
	public static bool eatfirst;
	public static int candy;
	public static int bandage;
	public static int mouth;
	public static int burgernumber;
	public static int balloons;
	public static int totalballoons;
	public static bool first;
	public static bool second;
	public static bool third;
	public static int tree;
	
	// One number for each of the 3 burger plates.
	public static int[] randomNo = new int[3];
	// Two fruit requests for each of the 3 patients.
	public static int[] randomNos = new int[6];

	// Use this for initialization
	void Start () {
	if(chartBoostMainMenu)
	{
		chartBoostMainMenu = false;
		Chartboost.showInterstitial(CBLocation.MainMenu);
	}
	}
	
	/// <summary>
	/// A position or size given for a 1280 wide screen, scaled to this one.
	/// </summary>
	public static float getMWidth(float width)
	{
		return width * Screen.width / 1280f;
	}
	
	/// <summary>
	/// A position or size given for a 720 high screen, scaled to this one.
	/// </summary>
	public static float getMHeight(float height)
	{
		return height * Screen.height / 720f;
	}
}
