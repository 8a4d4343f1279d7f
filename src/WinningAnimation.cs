/*
 * Fires one of three animator triggers chosen at random on the first Update. It then waits until
 * Again sets playNext, so each call to Again causes exactly one new random pick.
 */
using UnityEngine;

public class WinningAnimation : MonoBehaviour {


	Animator anim;
	int a;
	bool playNext = true;
	void Awake()
	{
	anim = gameObject.GetComponent<Animator>();	
	}
	
	// Use this for initialization
	void OnEnable () {
			
		
	}
	void Start () {
	
		
	
	}
	
	// Update is called once per frame
	void Update () {
	if(playNext)
	{
		// Integer Random.Range excludes its upper bound, so a is 1, 2 or 3, and exactly one
		// trigger is set.
		a= Random.Range(1,4);
		
		if(a == 1)
		{
		anim.SetTrigger("Play1");
		}
		if(a == 2)
		{
		anim.SetTrigger("Play2");
		}
		if(a == 3)
		{
		anim.SetTrigger("Play3");
		}
		playNext = false;
		}
	}
	
	void Again()
	{
	playNext = true;	
	}
}
