using UnityEngine;

public class Loading : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Not called in this class; Unity reaches it only by name.
	/// </summary>
	void Load()
	{
		Application.LoadLevel(1);
	}
}
