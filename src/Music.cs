/*
 * Music toggle. At Start, the renderer's visibility and the audio playback follow
 * AppController.music, and each click flips the flag, the renderer and the playback together.
 * Because the flag is static on AppController, the choice carries over between scenes.
 */
using UnityEngine;

public class Music : MonoBehaviour {

	void Awake () {
	
	}
	
	// Use this for initialization
	void Start () {
	
		if(AppController.music)
		{
			renderer.enabled = true;
		audio.Play();
		}
		else
		{
			renderer.enabled = false;
		audio.Stop();
		}

	}
	
	// Update is called once per frame
	void Update () {
	
	if(Utility.isClicked_2D(collider2D))
	{
		
		 
		
	if(AppController.music)
		{
			renderer.enabled = false;
		AppController.music = false;
		audio.Stop();
		}
		else
		{
		AppController.music = true;

			
			renderer.enabled = true;
		audio.Play();
		}
	}
	}
}
