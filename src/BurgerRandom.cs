using UnityEngine;

public class BurgerRandom : MonoBehaviour {
	
	public GameObject[] numbers;
	public GameObject burger;
	public int a;
	
	// Use this for initialization
	void Start () {
	
		numbers[AppController.randomNo[a]].SetActive(true);
		
		
	}
	
	// Update is called once per frame
	void Update () {
		// Makes the burger tappable once the counter reaches its number; never turned off here.
		if(AppController.randomNo[a] == AppController.burgernumber)
		{
		burger.collider2D.enabled = true;
		}
	}
}
