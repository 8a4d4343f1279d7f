/*
 * Drags an item into its own slot. A touch beginning on the item picks it up, and the item then
 * tracks the finger. Releasing it with its bounds over myBucket snaps it to the slot's position,
 * hides the slot and counts it in a shared counter. Releasing it anywhere else sends it back to
 * where the drag started. The ninth placement resets the count, adds score and time and shows the
 * blue object. A static flag shared across instances allows one held item at a time.
 */
using UnityEngine;

public class Tree : MonoBehaviour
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
    /// Shared by all Tree instances; it is set from pick-up until release.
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

                // The offset from the touch point keeps the item from jumping its centre under the
                // finger.
                offset = new Vector2(transform.position.x - Utility.getPositionVector2().x, transform.position.y - Utility.getPositionVector2().y);
                objectDetected = true;
                // Saved at pick-up so that a release away from the slot can return the item here.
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
                        // The placed item stays put: insideBucket now blocks new pick-ups and
                        // skips the return branch below.
                        insideBucket = true;
                        detected = false;
                        AppController.tree++;
                        objectDetected = false;
                        // The item is moved to the slot's own position, not left at the point of
                        // release.
                        transform.position = myBucket.transform.position;
                        myBucket.SetActive(false);
                        
                        if (AppController.tree == 9)
                        {
                            AppController.tree = 0;
                            // For example, timer 40 gives 4 + 24 = 28 points, and timer grows by
                            // 150/5.2, about 28.85.
                            AppController.score += (int)AppController.timer / 10 + 24;
                            AppController.timer += 150 / 5.2f;
                            blue.SetActive(true);//Blue Happy
                        }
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
