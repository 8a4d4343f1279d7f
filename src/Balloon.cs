/*
 * Plays the "Blow" trigger and a sound while this balloon overlaps pin. ghaib counts the pop,
 * hides the balloon, and frees the spawn flags after every three pops. After nine pops it awards a
 * timer-based bonus and activates blue.
 */
using UnityEngine;

public class Balloon : MonoBehaviour {

	 Animator anim;
	 public GameObject blue;
	 public GameObject pin;
	 

	void Awake()
	{
		anim = gameObject.GetComponent<Animator>();
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if(gameObject.collider2D.bounds.Intersects(pin.collider2D.bounds))
	{
	anim.SetTrigger("Blow");
	
		
		if(AppController.volume)
		{
		// The overlap is checked every frame, so the isPlaying guard keeps the sound from
		// restarting on each frame of contact.
		if(!audio.isPlaying)
		{
		audio.Play();
		}
		}
	
	
	}
	}
	
	void ghaib()
	{ 
	
	AppController.balloons++;
	AppController.totalballoons++;
	anim.SetTrigger("Vapis");
	// Clearing first, second and third lets each BalloonsShow slot spawn another balloon.
	if(AppController.balloons == 3)
	{
		AppController.balloons = 0;
		 AppController.first = false;
		 AppController.second = false;
		 AppController.third = false;
	}
	
	if(AppController.totalballoons == 9)
	{
		AppController.totalballoons = 0;
		AppController.score+= (int)AppController.timer/10+8;
		AppController.timer += 11.538462f;
		blue.SetActive(true);
	}
	
	gameObject.SetActive(false);
	

}
}
