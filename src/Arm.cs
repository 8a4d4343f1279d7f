/*
 * Lets the player drag this object by touch and drop it onto myBucket. A drop that overlaps the
 * bucket hides the object and counts it in AppController.armbandage. A drop anywhere else snaps it
 * back to where the drag began. The static objectDetected flag lets only one Arm be held at a
 * time, and the sixth counted drop resets the counter, adds score and time, and activates blue.
 */
using UnityEngine;

public class Arm : MonoBehaviour 
{
    /// <summary>
    /// Static, so it is shared by every Arm instance; Start clears it each time a scene starts.
    /// </summary>
    private static bool objectDetected = false;
	
	public GameObject myBucket;

	public GameObject blue;
	
	private bool detected;

    private Vector2 offset;
	private Vector3 initialPosition;
    private bool insideBucket;
	
	private Vector3 initialposition;
	
	private SpriteRenderer tray;
	
	public LayerMask layer;
	
	Color alpha;
	

    void Awake()
	{
		tray = myBucket.GetComponent<SpriteRenderer>();
		initialPosition = transform.position;
	} 
	
	void Start()
	{
		objectDetected = false;
		
		alpha = new Color(255,255,255,255);
		
	}
	

    void Update()
    {
		if(Utility.isTouched())
		{
        if(Utility.getTouched_Phase2D(0) == TouchPhase.Began)
		{
            // A pickup needs three things: the touch lands on this collider within layer, the
            // object is not yet in the bucket, and no other Arm is being held.
            if (collider2D == Physics2D.OverlapPoint(Utility.getPositionVector2(), layer) && !insideBucket && !objectDetected)
			{
				detected = true;
				// Keeps the grab point under the finger; an object at (2,1) touched at (1.5,1)
				// gets offset (0.5,0), so it does not jump to the touch.
				offset = new Vector2(transform.position.x - Utility.getPositionVector2().x, transform.position.y - Utility.getPositionVector2().y);
				objectDetected = true;
				initialposition = gameObject.transform.position;
			}
        }
        if(detected)
        {
       transform.position = new Vector3(Utility.getPositionVector2().x + offset.x, Utility.getPositionVector2().y + offset.y, transform.position.z);
		
			if(Utility.isTouched() && Utility.getTouched_Phase2D(0) == TouchPhase.Ended)
		{
			if (gameObject.collider2D.bounds.Intersects(myBucket.collider2D.bounds))
			{
				insideBucket = true;
				detected = false;
				AppController.armbandage++;
				objectDetected = false;
				tray.color = alpha;
				
				if(AppController.armbandage == 6)
				{
					AppController.armbandage = 0;
					// The cast binds before the division: a timer of 45.7 gives (int)45.7 = 45,
					// then 45/10 = 4 in integer division, plus 22 = 26 points.
					AppController.score += (int)AppController.timer/10+22;
					AppController.timer += 19.23077f;
					blue.SetActive(true);
				}
				
				gameObject.SetActive(false);
				
			}
		   }
			if(Utility.getTouched_Phase2D(0) == TouchPhase.Ended && !insideBucket)
			{
				detected = false;
				objectDetected = false;
				transform.position = initialposition;
			} 
        }
			
		}
    }
}
