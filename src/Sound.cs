using UnityEngine;

public class Sound : MonoBehaviour {

	// Use this for initialization
	void Start () {
	if(AppController.volume)
	{
		renderer.enabled = true;
	}
	else
	{
		renderer.enabled = false;
	}
	}
	
	// Update is called once per frame
	void Update () {
	
	
	if(Utility.isClicked_2D(collider2D))
	{
	if(AppController.volume)
	{ 
		renderer.enabled = false;
		AppController.volume = false;
	}
	else
	{
		AppController.volume = true;
		// Turning sound on plays a click as feedback; turning it off stays silent.
		SoundPoolInit.activity.Call<int>("playSound",0,false);
		renderer.enabled = true;
	}
	}
	}
}
