using UnityEngine;

public class MoreFun : MonoBehaviour {

	

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	
	if(Utility.isClicked_2D(collider2D))
	{
		if(AppController.volume)
		{
		SoundPoolInit.activity.Call<int>("playSound",0,false);
		}
		
		// Event is logged before OpenURL hands control to the store.
		GoogleAnalytics.GAActivity.Call("generateGAEvent","UX","touch","MoreGames",null);
		
		Application.OpenURL("market://search?q=pub:Example+Games+Studio");
	
	}
	}
}
