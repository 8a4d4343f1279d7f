/*
 * Shows AppController.score as an OnGUI label. Both the label position and the font size are
 * scaled through AppController.getMWidth/getMHeight, and the font size is set once in Awake.
 */
using UnityEngine;

public class FinalScore : MonoBehaviour {

	public GUIStyle bubbleStyle;
	
	public int fontSize;
	public Vector2 ScorePos;
		
	/// <summary>
	/// Static, so it is shared by all FinalScore instances; Update refreshes it each frame before
	/// OnGUI draws it.
	/// </summary>
	static string _bubbleTxt;
	Vector3 rectPosition;
	
	void Awake(){
		rectPosition = Camera.main.WorldToScreenPoint(gameObject.transform.position);
		// The font size is fixed at Awake, so it does not follow a later change in screen size.
		bubbleStyle.fontSize = Mathf.FloorToInt(AppController.getMWidth(fontSize));
	}
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
		_bubbleTxt = ""+AppController.score;
	}
	
	void OnGUI()
	{
		GUI.Label(new Rect(AppController.getMWidth(ScorePos.x),AppController.getMHeight(ScorePos.y),0,0),_bubbleTxt,bubbleStyle);
	}
}
