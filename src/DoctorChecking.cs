using UnityEngine;

public class DoctorChecking : MonoBehaviour {

	public int scene;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	// Runs every frame, so the load is requested for as long as taskopen stays set.
	if(AppController.taskopen)
	{
		Application.LoadLevel(scene);
	}
	}
}
