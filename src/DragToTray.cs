/*
 * Drag-and-drop for items going onto a tray. A touch that begins on this item picks it up, and the
 * item then follows the finger. Releasing it over the tray's collider counts it in a shared
 * counter and hides it; releasing it elsewhere returns it to where the drag began. The seventh
 * item placed resets the count, adds score and time and shows the blue object. A static flag lets
 * only one item of this class be held at a time.
 */
using UnityEngine;

public class DragToTray : MonoBehaviour {
	bool detected;
	public GameObject myBucket;
	Vector2 offset;
	Vector3 initialPosition;
	bool insideBucket;
	public GameObject blue;
	Vector3 initialposition;
	SpriteRenderer tray;
	public LayerMask layer;
	Color alpha;
	void Awake (){
		tray = myBucket.GetComponent<SpriteRenderer>();
		initialPosition = transform.position;
	}

	/// <summary>
	/// Shared by every DragToTray instance; it is set while any one of them is held.
	/// </summary>
	static bool objectDetected = false;

	// Use this for initialization
	void Start () {
		objectDetected = false;
		// This colour is given to the tray's sprite on each successful drop.
		alpha = new Color (255, 255, 255, 255);
	}
	
	// Update is called once per frame
	void Update () {
		if (Utility.isTouched())
		{
			// if active object is not inside bucket and no object is held
            if (Utility.getTouched_Phase2D(0) == TouchPhase.Began && collider2D == Physics2D.OverlapPoint(Utility.getPositionVector2(), layer) && insideBucket == false && objectDetected == false)
			{
				detected = true;
				// The touch-to-centre gap is kept so the item moves with the finger without
				// snapping its centre to it.
				offset = new Vector2 (transform.position.x - Utility.getPositionVector2 ().x, transform.position.y - Utility.getPositionVector2 ().y);
				objectDetected = true;
				initialposition = gameObject.transform.position; 
			}
			if (detected)
			{
				transform.position = new Vector3 (Utility.getPositionVector2 ().x + offset.x, Utility.getPositionVector2 ().y + offset.y, transform.position.z);

				//released on Bucket
				if (Utility.isTouched() && Utility.getTouched_Phase2D(0) == TouchPhase.Ended)
				{
					if (gameObject.collider2D.bounds.Intersects (myBucket.collider2D.bounds)) 
					{
						// Once an item is placed, insideBucket blocks any new pick-up of it and
						// skips the return-to-start branch below.
						insideBucket = true;
						detected = false;
						AppController.allintray++;
						objectDetected = false;	
						tray.color = alpha;
						
						if (AppController.allintray == 7)
						{
							AppController.allintray = 0;
							// With timer 42.9, the cast gives 42, then 42 / 10 = 4, plus 26 = 30
							// points; timer grows by 150/7.8, about 19.23.
							AppController.score += (int) AppController.timer/10 + 26;
							AppController.timer += 150/7.8f;
							blue.SetActive (true);//Blue Happy
						}
						gameObject.SetActive (false);
					}
				}
				
				// release on nowhere
				if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended && insideBucket == false)
				{
					detected = false;
					objectDetected = false;
					transform.position = initialposition; 
					
				}
			}
		}
	}
}
