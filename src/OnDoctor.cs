/*
 * Switches the Doctor component on parent off through DoctorAaya, and back on through DoctorGya,
 * which also hides this object. Re-enabling it restarts Doctor's random delay. Gameover plays a
 * sound and shows game, and Notgameover hides game.
 */
using UnityEngine;

public class OnDoctor : MonoBehaviour {

	public GameObject parent;
	public GameObject game;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	void DoctorAaya()
	{
	parent.GetComponent<Doctor>().enabled = false;

	}
	void DoctorGya()
	{
		gameObject.SetActive(false);
	parent.GetComponent<Doctor>().enabled = true;
	}

	void Gameover()
	{
		if(AppController.volume)
		{
		audio.Play();
		}
	game.SetActive(true);
	}
	void Notgameover()
	{
		game.SetActive(false);
	}

}
