/*
 * Keeps the screen on and forces the main camera to a 16:9 aspect. It also handles the Escape key
 * while no Chartboost ad is showing. In scene 0, Escape quits if the game has been rated and
 * otherwise shows the rate-us panel. In scenes 2 and 3, it clears the shared progress counters and
 * flags and then loads the level numbered by scene.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using ChartboostSDK;
public class multiRez : MonoBehaviour 
{
	public int scene;
	public GameObject rateUs;
    void Awake()
    {
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }
	void Start()
	{
		// The aspect is set on the main camera each time this component starts.
		Camera.main.aspect = 16.0f / 9.0f;
	}
	void Update()
	{	
				
			if (!AppController.chartBoostShow) 
			{
			// GetKeyDown fires once per press, not on every held frame.
			if (Input.GetKeyDown (KeyCode.Escape))
            {
				if (scene == 0) 
				{
				if (AppController.alreadyRated == 1)
					Application.Quit ();
                    
					else
						rateUs.SetActive(true);
					}
			    else if (scene == 2 || scene == 3) 
				{
					// Static fields keep their values across level loads, so every counter and
					// flag is reset before loading; without this, a new round would start part
					// done.
					AppController.allintray = 0;
					AppController.allinfish = 0;
					AppController.numberdial = 0;
					AppController.armbandage = 0;
					AppController.eyebro = 0;
					AppController.nailpol = 0;
					AppController.xray = 0;
					AppController.tab = 0;
					AppController.eatfirst = false;
					AppController.candy = 0;
					AppController.bandage = 0;
					AppController.mouth = 0;
					AppController.burgernumber = 0;
					AppController.balloons = 0;
					AppController.totalballoons = 0;
					AppController.first = false;
					AppController.second = false;
					AppController.third = false;
					AppController.tree = 0;
					AppController.taskking = false;
					AppController.taskopen = false;
					Application.LoadLevel (scene);
				}
			}
		}
	}
}
