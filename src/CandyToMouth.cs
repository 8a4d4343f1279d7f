/*
 * Lets a candy be dragged by touch onto a target, and counts each successful drop in a shared
 * counter. Every second drop adds score and time and shows the blue object. Other drops re-enable
 * a Thaught component, which picks the next candy. Dragging only works while this object's
 * collider is enabled. A static flag keeps all instances of this class to one held candy at a
 * time. A drop is judged on the frame the touch ends, by whether this collider's bounds overlap
 * the target's.
 */
using UnityEngine;

public class CandyToMouth : MonoBehaviour
{
    bool detected;
    public GameObject myBucket;
    Vector2 offset;
    Vector3 initialPosition;
    bool insideBucket;
    public GameObject blue;
    Vector3 initialposition;
    public GameObject thaugh;
    public GameObject[] thaughtsss;
    public LayerMask layer;
    void Awake()
    {

        initialPosition = transform.position;
    }

    /// <summary>
    /// Static, so it is shared by every CandyToMouth instance; it is true while any of them is
    /// being dragged.
    /// </summary>
    static bool objectDetected = false;
    
    // Use this for initialization
    void Start()
    {
        // Each instance clears the shared flag on start, so a scene never begins with a candy
        // marked as held.
        objectDetected = false;
    }

    // Update is called once per frame
    void Update()
    {
        // Thaught.GenerateNext enables the collider of the candy it picks, so only that candy
        // reacts to touch here.
        if (collider2D.enabled == true)
        {
            if (Utility.isTouched())
            {
                // if active object is not inside bucket and no object is held
                if (Utility.getTouched_Phase2D(0) == TouchPhase.Began && collider2D == Physics2D.OverlapPoint(Utility.getPositionVector2(), layer) && insideBucket == false && objectDetected == false)
                {
                    detected = true;
                    // Keeps the gap between the touch point and the object's centre so the candy
                    // does not jump under the finger; an object at (1,2) touched at (1.5,2.5)
                    // gives offset (-0.5,-0.5).
                    offset = new Vector2(transform.position.x - Utility.getPositionVector2().x, transform.position.y - Utility.getPositionVector2().y);
                    objectDetected = true;
                    // Saved so that both a missed drop and a successful one can put the candy back
                    // where the drag began.
                    initialposition = gameObject.transform.position;    
                }
                if (detected)
                {
                    // The z value is kept, so the candy's depth does not change while it follows
                    // the touch.
                    transform.position = new Vector3(Utility.getPositionVector2().x + offset.x, Utility.getPositionVector2().y + offset.y, transform.position.z);
                    
                    //released on Bucket
                    if (Utility.isTouched() && Utility.getTouched_Phase2D(0) == TouchPhase.Ended)
                    {
                        if (gameObject.collider2D.bounds.Intersects(myBucket.collider2D.bounds)) 
                        {
                            insideBucket = false;
                            detected = false;
                            
                            for (int a = 0; a < thaughtsss.Length; a++)
                            {
                                thaughtsss[a].SetActive(false);
                            }
                            AppController.candy++;
                            objectDetected = false;
                            if (AppController.candy == 2)
                            {
                                AppController.candy = 0;
                                // The cast applies to timer before the integer division: timer
                                // 87.4 gives 87 / 10 = 8, plus 6 = 14 points, and timer then grows
                                // by 200/26, about 7.69.
                                AppController.score += (int)AppController.timer / 10 + 6;
                                AppController.timer += 200 / 26.0f;
                                blue.SetActive(true);//Blue Happy
                            }
                            else
                            {
                                // After the first drop of each pair, the thought is re-enabled,
                                // and its OnEnable schedules the next candy.
                                thaugh.GetComponent<Thaught>().enabled = true;
                            }
                            transform.position = initialposition;
                            // The collider is switched off so this candy ignores touch until
                            // Thaught enables its collider again.
                            gameObject.collider2D.enabled = false;
                            gameObject.SetActive(false);
                        }
                    }
                    // This branch also runs after a successful drop, because insideBucket stays
                    // false here; its resets repeat ones already made above.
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
}
