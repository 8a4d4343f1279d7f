/*
 * Start-style button. A click plays a sound when volume is on and hides this button. It also
 * disables its own collider and the ones in coll so it cannot fire twice, then loads scene 0.5 s
 * later.
 */
using UnityEngine;

public class Play : MonoBehaviour {



	public GameObject[] coll;
	public int scene;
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
		
		renderer.enabled = false;
		gameObject.collider2D.enabled = false;
		
		for(int i=0;i<coll.Length;i++)
		{
		coll[i].collider2D.enabled = false;
		}
		// Call is found by its name string, so the method and this string must stay in step.
		Invoke("Call",0.5f);
	}
	}
	
void Call()
{
Application.LoadLevel(scene);
}
}
