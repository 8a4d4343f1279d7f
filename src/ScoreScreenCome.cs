using UnityEngine;

public class ScoreScreenCome : MonoBehaviour {
	
	public GameObject[] colls;
	public GameObject blue;
	// Use this for initialization
	void Start () {
			if(AppController.volume)
		{
		audio.Play();
		}

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Not called in this class; Unity reaches it only by name. Shows blue and blocks taps on
	/// colls.
	/// </summary>
	void ComeIn()
	{
		blue.SetActive(true);
		for(int i=0;i<colls.Length;i++)
		{
		colls[i].collider2D.enabled = false;	
		}
	
		
	}
}
