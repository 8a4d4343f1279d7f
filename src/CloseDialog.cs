using UnityEngine;

public class CloseDialog : MonoBehaviour {

	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if(Utility.isClicked_2D(collider2D))
		{
		// Ignored in the editor; quits only in a built player.
		Application.Quit();
		}
	}
}
