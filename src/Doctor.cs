/*
 * Each time the component is enabled, it waits a random delay and then activates one random doctor
 * object and plays audio. The go flag makes this happen only once per enable. OnDoctor turns the
 * component off and on again, which restarts the delay through OnEnable.
 */
using UnityEngine;

public class Doctor : MonoBehaviour {

float timer;
	public GUIStyle testFont;

	string seconds;
	
	public static string totalTime;
	
	public GameObject[] doctor;
	
	
	bool go;
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	void OnEnable()
	{
		// Integer Random.Range excludes its upper bound, so the delay is a whole number from 15 to
		// 20 seconds.
		timer = Random.Range(15,21);
		go = true;
	}
	
	void FixedUpdate () {
	if(timer <= 0)
		{
			if(go)
		{
			go = false;
				// Only indices 0 and 1 can be picked.
				doctor[Random.Range(0,2)].SetActive(true);
			if(AppController.volume)
		{
			audio.Play();	
			}
		}
		}
		
		else
		{
		timer -= Time.deltaTime;
		}
	}
}
