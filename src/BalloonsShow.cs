using UnityEngine;

public class BalloonsShow : MonoBehaviour {

	public GameObject[] balloons;
	
	public int a;
	
	int x,y,z;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// a selects which flag and counter this spawner uses; each spawns at most three times, one
		// per cleared flag.
		if(a == 0)
		{
		if(!AppController.fist)
			{
		if(x <= 2)
			{
				x++;
		AppController.fist = true;
			balloons[Random.Range(0,balloons.Length)].SetActive(true);
			}
		}	
		}
		
	if(a == 1)
		{
		if(!AppController.sec)
			{
		if(y <= 2)
			{
				y++;
		AppController.sec = true;
			balloons[Random.Range(0,balloons.Length)].SetActive(true);
			}
		}	
		}
		
	if(a == 2)
		{
		if(!AppController.thrd)
			{
		if(z <= 2)
			{
				z++;
		AppController.thrd = true;
			balloons[Random.Range(0,balloons.Length)].SetActive(true);
			}
		}	
		}
		
		
	}
}
