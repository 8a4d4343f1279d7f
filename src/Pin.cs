/*
 * Moves this object to each touch point that falls strictly inside x -5 to 5 and y -1 to 1; a
 * touch outside that box leaves the object where it was.
 */
using UnityEngine;

public class Pin : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (Utility.isTouched())
        {
         // The bounds are exclusive, so a touch at exactly x = 5 is ignored.
         if (Utility.getPositionVector2().x > -5.0)
        {
        if (Utility.getPositionVector2().x < 5.0)
        {
        if (Utility.getPositionVector2().y > -1.0)
        {
        if (Utility.getPositionVector2().y < 1.0)
        {
		transform.position = new Vector3(Utility.getPositionVector2().x,Utility.getPositionVector2().y,transform.position.z);
            }
            }
            }
            }
		}
	}
}
