/*
 * Drags a polish item across a set of nail spots. Every spot the item's bounds touch is revealed
 * and counted once in a shared counter. The tenth reveal resets the count, adds score and time and
 * shows the blue object. Releasing the touch leaves the item where it is, with no return to a
 * start point. A static flag shared by all instances of this class gates new pick-ups.
 */
using UnityEngine;

public class NailPolish : MonoBehaviour
{
    bool detected;
    public GameObject[] myBucket;
    Vector2 offset;
    Vector3 initialPosition;
    bool insideBucket;
    public GameObject blue;
    Vector3 initialposition;
    public LayerMask layer;
    void Awake()
    {
        initialPosition = transform.position;
    }

    /// <summary>
    /// Shared across every NailPolish instance; it must be false for any of them to be picked up.
    /// </summary>
    static bool objectDetected = false;

    // Use this for initialization
    void Start()
    {
        objectDetected = false;
    }
    bool inside;
    // Update is called once per frame
    void Update()
    {
        if (Utility.isTouched())
        {
            // if active object is not inside bucket and no object is held
            if (Utility.getTouched_Phase2D(0) == TouchPhase.Began && collider2D == Physics2D.OverlapPoint(Utility.getPositionVector2(), layer) && insideBucket == false && objectDetected == false)
            {
                // The gap between object and touch is kept so the grip point stays under the
                // finger.
                offset = new Vector2(transform.position.x - Utility.getPositionVector2().x, transform.position.y - Utility.getPositionVector2().y);
               detected = true;
               objectDetected = true;

            }
            if (detected)
            {
                transform.position = new Vector3(Utility.getPositionVector2().x + offset.x, Utility.getPositionVector2().y + offset.y, transform.position.z);
              
                    // All spots are tested on every frame of the drag, so sweeping over several
                    // spots in one stroke counts each of them.
                    for (int x = 0; x < myBucket.Length; x++)
                    {
                        if (gameObject.collider2D.bounds.Intersects(myBucket[x].collider2D.bounds))
                        {

                            myBucket[x].collider2D.enabled = false;
                            inside = true;
                            objectDetected = false;
                            // The renderer serves as a visited mark, so each spot counts once
                            // despite the overlap test running every frame.
                            if (myBucket[x].renderer.enabled == false)
                            {
                                myBucket[x].renderer.enabled = true;
                                AppController.nailpol++;

                            }

                            if (AppController.nailpol == 10)
                            {
                                AppController.nailpol = 0;
                                // For example, timer 75 gives 7 + 8 = 15 points, and timer grows
                                // by 150/19.5, about 7.69; the drag itself goes on until the touch
                                // ends.
                                AppController.score += (int)AppController.timer / 10 + 8;
                                AppController.timer += 150 / 19.5f;
                                blue.SetActive(true);//Blue Happy
                            }
                        }
                    }
                
                // Released: the polish stops following the touch.
                if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended)
                {
                    detected = false;
                    objectDetected = false;
                }
            }
        }
    }
}
