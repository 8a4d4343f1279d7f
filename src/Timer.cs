/*
 * Counts timer down in FixedUpdate and sets AppController.timeover once it reaches zero. OnGUI
 * shows the whole seconds as an at-least-two-digit label, with the font scaled by getMWidth.
 */
using UnityEngine;

public class Timer : MonoBehaviour {

	public float timer;
	public GUIStyle testFont;

	string seconds;

	
	/// <summary>
	/// Static, so every Timer instance writes the same string.
	/// </summary>
	public static string totalTime;
	
	public Vector2 timerPosition;
	bool GameEnd;
	
	
	// Use this for initialization
	void Start () {
	
	GameEnd = false;
	
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void FixedUpdate () {
	
	if(!GameEnd)
	{
		// Time.deltaTime read inside FixedUpdate gives the fixed timestep, so each step subtracts
		// one physics interval.
		timer -= Time.deltaTime;
	}
		if(timer <= 0)
		{
			
		    GameEnd = true;
			
			AppController.timeover = true;
		}
		
		
		
		// The cast truncates toward zero: 9.7 gives "09", and a final -0.02 gives "00".
		int secInt = (int)timer;
		seconds = secInt.ToString ();
		if (seconds.Length == 1)
		{
			seconds = "0" + seconds;
		}
	
	
	}
	
	void OnGUI()
	{
		testFont.fontSize =(int) AppController.getMWidth(65);
		
		totalTime = seconds;

		
   GUI.Label (new Rect (AppController.getMWidth(timerPosition.x),AppController.getMHeight(timerPosition.y), 0, 0), totalTime, testFont);
	}
	
}
