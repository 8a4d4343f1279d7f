using UnityEngine;

public class UnlockButton : MonoBehaviour {

	public GameObject blue;
	public GameObject scores;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	if(Utility.isClicked_2D(collider2D))
	{
		if(AppController.volume)
		{
		SoundPoolInit.activity.Call<int>("playSound",0,false);
		}
		gameObject.collider2D.enabled = false;
		blue.SetActive(true);
	}
	
	// scores stays visible exactly while this collider is enabled, so a tap hides it.
	if(collider2D.enabled)
	{
		scores.SetActive(true);
	}
	else
	{
		scores.SetActive(false);
	}
	}
}
