using UnityEngine;

public class SoundHanddling : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		// Music setting is read only at start; toggling later does not affect this source.
		if(AppController.music)
		{
		audio.Play();
		}
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
