using UnityEngine;

/// <summary>
/// Touch input for the scripts: the first touch, in world units through the main camera.
/// </summary>
public class Utility {

	public static bool isTouched()
	{
		return Input.touchCount > 0;
	}
	
	public static TouchPhase getTouched_Phase2D(int index)
	{
		return Input.GetTouch(index).phase;
	}
	
	public static Vector2 getPositionVector2()
	{
		return Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
	}
	
	/// <summary>
	/// True when a touch began this frame on coll.
	/// </summary>
	public static bool isClicked_2D(Collider2D coll)
	{
		return isTouched() && getTouched_Phase2D(0) == TouchPhase.Began && Physics2D.OverlapPoint(getPositionVector2()) == coll;
	}
}
