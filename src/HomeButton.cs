/*
 * Return-to-menu button. A click plays a sound through SoundPoolInit when volume is on and resets
 * all per-task state in AppController, including score and a timer of 100. It then disables this
 * button and the listed colliders and loads scene half a second later through Call. Scene 1 flags
 * a main-menu ad, and scene 2 caches a GameLoopEnd interstitial.
 */
using UnityEngine;

public class HomeButton : MonoBehaviour {
	
	public int scene;
public GameObject[] colliders;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	
	// Clicks are ignored while chartBoostShow is set.
	if(AppController.chartBoostShow) {
		return;
	}
	
	if(Utility.isClicked_2D(collider2D))
	{
		if(AppController.volume)
		{
		SoundPoolInit.activity.Call<int>("playSound",0,false);
		}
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
		
		
		AppController.taskopen = false;
	
		
		AppController.score = 0;
		AppController.timer = 100;
		AppController.taskking = false;
		
		renderer.enabled = false;
		// Invoke finds Call by its name string, so renaming Call stops the load without a compile
		// error.
		Invoke("Call",0.5f);
		// Disabling this collider and the listed ones during the delay stops further clicks from
		// repeating the reset or scheduling a second load.
		gameObject.collider2D.enabled = false;
		for(int i=0;i<colliders.Length;i++)
		{
		colliders[i].collider2D.enabled = false;
		}
		
		if(scene == 1) {
			// show ads at main menu
			AppController.chartBoostMainMenu = true;
		}
		
		if(scene == 2) {	// cache interstitials for mid level ads
			// An interstitial is cached only when none is already held for GameLoopEnd.
			if(!ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.GameLoopEnd)) {
				ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.GameLoopEnd);
			}
		}
	}
	
	}
	
	void Call()
	{
		Application.LoadLevel(scene);
	}
}
