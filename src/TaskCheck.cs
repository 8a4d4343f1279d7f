using UnityEngine;

public class TaskCheck : MonoBehaviour {

	public GameObject[] colls;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

			// Forced every frame, so changes other scripts make to these colliders are overwritten
			// on the next frame.
			if(AppController.taskopen ||AppController.taskking)
		{


				for(int i=0;i<colls.Length;i++)
				{
					colls[i].collider2D.enabled = false;
				}
		}
		else
		{				
				for(int i=0;i<colls.Length;i++)
				{
					colls[i].collider2D.enabled = true;
				}
	
		}
		
	


	}
}
