using UnityEngine;

public class CollidersActive : MonoBehaviour {

	public GameObject[] colliders;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

/// <summary>
/// Not called in this class; Unity reaches it only by name.
/// </summary>
void ActiveColliders()
{
	for(int i=0;i<colliders.Length;i++)
	{
	colliders[i].collider2D.enabled = true;	
	} 
}	
}
