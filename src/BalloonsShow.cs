/*
 * Each instance, picked by a (0, 1 or 2), activates a random balloon whenever its AppController
 * flag is clear. It then sets that flag, so each slot has only one balloon out until Balloon
 * clears the flags.
 */
using UnityEngine;

public class BalloonsShow : MonoBehaviour {

	public GameObject[] balloons;
	
	public int a;
	
	int firstSpawns,secondSpawns,thirdSpawns;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if(a == 0)
		{
		if(!AppController.first)
			{
		// The counter starts at 0, so <= 2 allows three spawns (at 0, 1 and 2) per instance; the
		// integer Random.Range can return any index in balloons.
		if(firstSpawns <= 2)
			{
				firstSpawns++;
		AppController.first = true;
			balloons[Random.Range(0,balloons.Length)].SetActive(true);
			}
		}	
		}
		
	if(a == 1)
		{
		if(!AppController.second)
			{
		if(secondSpawns <= 2)
			{
				secondSpawns++;
		AppController.second = true;
			balloons[Random.Range(0,balloons.Length)].SetActive(true);
			}
		}	
		}
		
	if(a == 2)
		{
		if(!AppController.third)
			{
		if(thirdSpawns <= 2)
			{
				thirdSpawns++;
		AppController.third = true;
			balloons[Random.Range(0,balloons.Length)].SetActive(true);
			}
		}	
		}
		
		
	}
}
