/*
 * Closes an instantiated task. A click resets every per-task counter and flag in AppController and
 * destroys parent, but it leaves score and timer untouched, so points earned in the task remain.
 * FromHere runs the same reset without clearing taskking, and SoundStart plays the attached audio
 * when volume is on.
 */
using UnityEngine;

public class CrossButton : MonoBehaviour {


	
	public GameObject parent;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	
	if(Utility.isClicked_2D(collider2D))
	{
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
		
		
		// With both flags false, TaskCheck re-enables its colliders and DoctorChecking stops
		// loading its scene.
		AppController.taskopen = false;
		AppController.taskking = false;
		
		Destroy(parent);
	}
	}
	
	void FromHere()
	{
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
		// Unlike the click path, this leaves taskking as it was.
		Destroy(parent);
	}
	
	void SoundStart()
	{
		if(AppController.volume)
		{
		audio.Play();
		}
	}
}
