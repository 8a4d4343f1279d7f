using UnityEngine;

public class BoxColls : MonoBehaviour {

	
	public GameObject[] colls;
	// Use this for initialization
	void Start () {
	
	}
	
	void OnEnable()
	{
		for(int i =0;i<colls.Length;i++)
		{
			colls[i].collider2D.enabled = false; 
		}
	}
	
		/// <summary>
		/// Re-enables every listed collider, whatever its state was before OnEnable.
		/// </summary>
		void OnDisable()
	{
		for(int i =0;i<colls.Length;i++)
		{
			colls[i].collider2D.enabled = true; 
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
