/*
 * Gates a task behind AppController.totalscore. Start decides once whether the task is locked and
 * shows or hides child 0 to match. A click plays a sound, shows blueempty, disables the listed
 * colliders and its own, and sets a message. OnGUI then draws that message at ScorePos when locked
 * or at unlockpos when unlocked. Nothing here hides the message or re-enables the colliders.
 */
using UnityEngine;

public class Locking : MonoBehaviour {

	public int requiredScore;
	public GameObject blueempty;
	public GameObject[] colls;
	bool locked;
	public int fontSize;
	public Vector2 ScorePos;
	public Vector2 unlockpos;
	/// <summary>
	/// Static, so it is shared by all Locking instances; the last click decides which text is
	/// drawn.
	/// </summary>
	static string _bubbleTxt;
	Vector3 rectPosition;
	
	public bool showit;
	
	
	public GUIStyle bubbleStyle;
	
	void Awake(){
		rectPosition = Camera.main.WorldToScreenPoint(gameObject.transform.position);
		bubbleStyle.fontSize = Mathf.FloorToInt(AppController.getMWidth(fontSize));
	}
	
	// Use this for initialization
	void Start () {
	// Checked only at Start; for example, requiredScore 500 and totalscore 320 lock the task.
	if(AppController.totalscore < requiredScore)
	{
	gameObject.transform.GetChild(0).gameObject.SetActive(true);
	locked = true;
	}
	else
	{
		gameObject.transform.GetChild(0).gameObject.SetActive(false);
		locked = false;
	}
	
	
	}
	
	// Update is called once per frame
	void Update () {
	
			if(Utility.isClicked_2D(collider2D))
		{
				if(AppController.volume)
		{
				SoundPoolInit.activity.Call<int>("playSound",0,false);
		}
					
		showit = true;
		blueempty.SetActive(true);
		for(int i =0;i<colls.Length;i++)
		{
			colls[i].collider2D.enabled = false;
		}
		gameObject.collider2D.enabled = false;
		
		if(locked)
		{
			// Shows the points still needed, requiredScore - totalscore; for the example above,
			// 500 - 320 = 180.
			_bubbleTxt = "         You need to score \n\n                    "+(requiredScore-AppController.totalscore)+"\n\nmore points to unlock this task ...";
		}
		else
		{
			_bubbleTxt = "                 Awesome !!! \n\n             Its already UnLocked ";
		}
		}	
			
	}
	
	    void OnGUI()
   {
	   if(showit)
	   {
	   if(locked)
	   {
	  GUI.Label(new Rect(AppController.getMWidth(ScorePos.x),AppController.getMHeight(ScorePos.y),0,0),_bubbleTxt,bubbleStyle);
	   }
	   else
		   {
		   GUI.Label(new Rect(AppController.getMWidth(unlockpos.x),AppController.getMHeight(unlockpos.y),0,0),_bubbleTxt,bubbleStyle);
		   }
   
	   }
}
}
