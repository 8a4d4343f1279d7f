/*
 * Drag-and-drop for items going onto a target. A touch that begins on this item picks it up, and
 * the item follows the finger. Releasing it with its bounds over myBucket counts it in a shared
 * counter, recolours the target's sprite and hides the item. Releasing it anywhere else returns
 * the item to where the drag began. The third placement resets the count, adds score and time and
 * shows the blue object. A static flag lets only one instance of this class be held at a time.
 */
using UnityEngine;

public class GetWellSoon : MonoBehaviour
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
    Color alpha;
    void Awake()
    {
        tray = myBucket.GetComponent<SpriteRenderer>();
        initialPosition = transform.position;
    }

    /// <summary>
    /// Shared by all GetWellSoon instances; it is set while any one of them is held.
    /// </summary>
    static bool objectDetected = false;

    // Use this for initialization
    void Start()
    {
        objectDetected = false;
        // Given to the target's sprite on each successful drop.
        alpha = new Color(255, 255, 255, 255);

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
                // Keeps the item's grip point under the finger instead of snapping its centre to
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
                        AppController.bandage++;
                        objectDetected = false;

                        tray.color = alpha;

                        if (AppController.bandage == 3)
                        {
                            AppController.bandage = 0;
                            // For example, timer 30.5 gives 30 / 10 = 3, plus 8 = 11 points, and
                            // timer grows by 150/19.5, about 7.69.
                            AppController.score += (int)AppController.timer / 10 + 8;
                            AppController.timer += 150 / 19.5f;
                            blue.SetActive(true);//Blue Happy
                        }
                        // The placed item is hidden, so it cannot be touched again.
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
