using UnityEngine;

public class Quit : MonoBehaviour {

	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	// On Android, the back button arrives as Escape.
	if (Input.GetKey(KeyCode.Escape)) 
		{
			Application.Quit();
        }
		
	GameObject o = GameObject.Find("SoundInGamePlay");
	Destroy(o);
			
	}
}
