/*
 * Each click, made while the collider is enabled, advances AppController.burgernumber through 0, 1
 * and 2 and then hides this object. The click made at 2 wraps the counter to 0 and uses ini to
 * choose the outcome: 0 swaps initial for final, and 1 awards a timer-based bonus and shows final.
 */
using UnityEngine;

public class BurgerEating : MonoBehaviour {
	
	
	public GameObject initial;
	public GameObject final;
	public int ini;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	// BurgerRandom enables this collider once its number equals burgernumber, which makes the
	// clicks follow that order.
	if(gameObject.collider2D.enabled)
	{
	
	
	if(Utility.isClicked_2D(collider2D))
	{
		if(AppController.burgernumber != 2)
		{
		AppController.burgernumber++;	
		}
		else
		{
		AppController.burgernumber = 0;
		if(ini ==0)
		{
		initial.SetActive(false);
		
		final.SetActive(true);
		}
		if(ini == 1)
		{
			AppController.score += (int)AppController.timer/10+10;
			AppController.timer += 9.615385f;
			final.SetActive(true);			
		}
		
		}
		gameObject.SetActive(false);
	}
	}
}
}
