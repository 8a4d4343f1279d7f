/*
 * Drag-and-drop for tablets going onto a target. A touch that begins on the tablet picks it up,
 * and the tablet follows the finger. Releasing it with its bounds over myBucket counts it in a
 * shared counter and hides it. Releasing it anywhere else returns it to where the drag began. The
 * ninth placement resets the count, adds score and time and shows the blue object. A static flag
 * lets only one instance of this class be held at a time.
 */
using UnityEngine;

public class Tablets : MonoBehaviour
{
    bool detected;
    public GameObject myBucket;
    Vector2 offset;
    Vector3 initialPosition;
    bool insideBucket;
    public GameObject blue;
    Vector3 initialposition;
    SpriteRenderer tray;
    public LayerMask layer;
    void Awake()
    {

        tray = myBucket.GetComponent<SpriteRenderer>();
        initialPosition = transform.position;
    }

    /// <summary>
    /// Shared by all Tablets instances; it is set from pick-up until release.
    /// </summary>
    static bool objectDetected = false;

    // Use this for initialization
    void Start()
    {


        objectDetected = false;

    }

    // Update is called once per frame
    void Update()
    {
        if (Utility.isTouched())
        {
            // if active object is not inside bucket and no object is held
       	    if (Utility.getTouched_Phase2D(0) == TouchPhase.Began && collider2D == Physics2D.OverlapPoint(Utility.getPositionVector2(), layer) && insideBucket == false && objectDetected == false)
            {
                detected = true;

                // Keeps the tablet's grip point under the finger instead of snapping its centre to
                // the touch.
                offset = new Vector2(transform.position.x - Utility.getPositionVector2().x, transform.position.y - Utility.getPositionVector2().y);
                objectDetected = true;
                // The start point is saved at pick-up for the return after a miss.
                initialposition = gameObject.transform.position;

            }
            if (detected)
            {
                transform.position = new Vector3(Utility.getPositionVector2().x + offset.x, Utility.getPositionVector2().y + offset.y, transform.position.z);

                //released on Bucket
                if (Utility.isTouched() && Utility.getTouched_Phase2D(0) == TouchPhase.Ended)
                {
                    if (gameObject.collider2D.bounds.Intersects(myBucket.collider2D.bounds))
                    {
                        // After placement, insideBucket blocks new pick-ups and skips the return
                        // branch below.
                        insideBucket = true;
                        detected = false;
                        AppController.tab++;
                        objectDetected = false;

 

                        if (AppController.tab == 9)
                        {
                            AppController.tab = 0;
                            // For example, timer 55 gives 5 + 18 = 23 points, and timer grows by
                            // 150/9.75, about 15.38.
                            AppController.score += (int)AppController.timer / 10 + 18;
                            AppController.timer += 150 / 9.75f;
                            blue.SetActive(true);//Blue Happy
                        }
                        // The placed tablet is hidden, so it cannot be touched again.
                        gameObject.SetActive(false);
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
