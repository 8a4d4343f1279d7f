/*
 * Shows AppController.totalscore as an OnGUI label. The position is scaled by
 * AppController.getMWidth/getMHeight, and the font size is scaled once in Awake.
 */
using UnityEngine;

public class TotalScore : MonoBehaviour {

	public GUIStyle bubbleStyle;
	public int fontSize;
	public Vector2 ScorePos;
	

	/// <summary>
	/// Static and shared by all TotalScore instances; refreshed each Update.
	/// </summary>
	static string _bubbleTxt;
	Vector3 rectPosition;
	
	void Awake(){
		rectPosition = Camera.main.WorldToScreenPoint(gameObject.transform.position);
		bubbleStyle.fontSize = Mathf.FloorToInt(AppController.getMWidth(fontSize));
	}
	
	// Use this for initialization
	void Start () {
	
	
	}
	
	// Update is called once per frame
	void Update () {
	
		_bubbleTxt = ""+AppController.totalscore;
	}
	
	    void OnGUI()
   {
	   GUI.Label(new Rect(AppController.getMWidth(ScorePos.x),AppController.getMHeight(ScorePos.y),0,0),_bubbleTxt,bubbleStyle);
   
}
}
