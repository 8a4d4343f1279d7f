using UnityEngine;

public class Hall : MonoBehaviour {

	public GameObject[] anims;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	/// <summary>
	/// Not called in this class; activates every entry of anims.
	/// </summary>
	void Challo()
	{
        for(int i =0; i<anims.Length;i++)
        {
            anims[i].SetActive(true);
        }
    }
}
