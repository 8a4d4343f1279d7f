/*
 * Counts timer down, loads scene 4 once it reaches zero, and shows the time left as mm:ss. The
 * static GameEnd is reset in Start and stops the countdown at zero. Both minutes and seconds are
 * padded to two digits.
 */
using UnityEngine;

public class TimerInMin : MonoBehaviour {

	public float timer;
	public GUIStyle testFont;

	string seconds;
	int prevTimer;
	string minutes;
	string milliSeconds;
	
	public static string totalTime;
	
	public Vector2 timerPosition;
	
	/// <summary>
	/// Static, so it is visible to every instance and outlives this object.
	/// </summary>
	public static bool GameEnd;
	
	// Use this for initialization
	void Start () {
	
	GameEnd = false;
	
	prevTimer = 0;	
	
	
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void FixedUpdate () {
	
	if(!GameEnd)
	{
		// The decrement stops once GameEnd is set, so the display stays at 00:00 while the load
		// happens.
		timer -= Time.deltaTime;
	}
	
		
		if(timer <= 0)
		{
			Application.LoadLevel(4);
		    GameEnd = true;
		}
		
		// Worked example: a timer of 125.4 gives min 2 and (int)(125.4 % 60) = 5, so the label
		// reads "02:05".
		int min = (int)(timer / 60);
		
			int secInt = (int)(timer % 60);
		seconds = secInt.ToString ();
		if (seconds.Length == 1)
		{
			seconds = "0" + seconds;
		}
		
		minutes = min.ToString();
		
		if(minutes.Length == 1)
		{
			minutes = "0" + minutes;
		}
	}
	
	void OnGUI()
	{
		testFont.fontSize =(int) AppController.getMWidth(20);
		
		totalTime =  "" + minutes +":"+seconds;

		
   GUI.Label (new Rect (AppController.getMWidth(timerPosition.x),AppController.getMHeight(timerPosition.y), 0, 0), totalTime, testFont);
	}
	
}
