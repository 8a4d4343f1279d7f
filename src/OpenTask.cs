/*
 * A task button checked every frame against AppController.totalscore. Below score, child 0 is
 * shown, and a click shows blueempty, sets the points-needed message and sets taskking. At or
 * above score, child 0 is hidden, and a click sets taskopen and instantiates task at the origin.
 * CrossButton later clears both flags.
 */
using UnityEngine;

public class OpenTask : MonoBehaviour {

	public GameObject task;
	
	
	public int score;
	public GameObject blueempty;
	
	public int fontSize;
	public Vector2 ScorePos;
	/// <summary>
	/// Static, so it is shared by every OpenTask instance.
	/// </summary>
	static string _bubbleTxt;
	Vector3 rectPosition;
	
	public bool showit;
	
	
	public GUIStyle bubbleStyle;
	// Use this for initialization
	void Awake(){
		rectPosition = Camera.main.WorldToScreenPoint(gameObject.transform.position);
		bubbleStyle.fontSize = Mathf.FloorToInt(AppController.getMWidth(fontSize));
	}
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	// Because this comparison runs every frame, the lock state follows totalscore while the scene
	// runs.
	if(AppController.totalscore < score)
	{
		if(Utility.isClicked_2D(collider2D))
		{
			if(AppController.volume)
		{
				SoundPoolInit.activity.Call<int>("playSound",1,false);
		}
			
			blueempty.SetActive(true);
			// With score 300 and totalscore 120, the message asks for 180 more points.
			_bubbleTxt = "         You need to score \n\n                    "+(score-AppController.totalscore)+"\n\nmore points to unlock this task ...";
			AppController.taskking = true;
			showit = true;
			
		}	
		gameObject.transform.GetChild(0).gameObject.SetActive(true);
	}
	else
	{
		if(Utility.isClicked_2D(collider2D))
		{
			if(AppController.volume)
		{
				SoundPoolInit.activity.Call<int>("playSound",1,false);
		}
			
		AppController.taskopen = true;
		// Every unlocked click creates a new task instance.
		Instantiate(task,new Vector3(0,0,0),transform.rotation);
			showit = false;
		
		}
		gameObject.transform.GetChild(0).gameObject.SetActive(false);
	}
	
	}
	
	   void OnGUI()
   {
	   	if(showit)
		{
	   GUI.Label(new Rect(AppController.getMWidth(ScorePos.x),AppController.getMHeight(ScorePos.y),0,0),_bubbleTxt,bubbleStyle);
		}
}
}
