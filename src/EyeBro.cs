/*
 * Drags an item across a set of spots. Every spot the item's bounds touch during the drag is
 * revealed and counted once in a shared counter. The sixth reveal adds score and time, shows the
 * blue object and ends the drag. Releasing the touch leaves the item where it is, with no return
 * to a start point. A static flag shared by all instances of this class gates new pick-ups.
 */
using UnityEngine;

public class EyeBro : MonoBehaviour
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
    /// Shared across every EyeBro instance; it must be false for any of them to be picked up.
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
                // The gap between object and touch is kept so the item holds its grip point under
                // the finger.
                offset = new Vector2(transform.position.x - Utility.getPositionVector2().x, transform.position.y - Utility.getPositionVector2().y);
                detected = true;
                objectDetected = true;

            }
            if (detected)
            {
                transform.position = new Vector3(Utility.getPositionVector2().x + offset.x, Utility.getPositionVector2().y + offset.y, transform.position.z);

                // Every spot is tested on each frame of the drag, so one stroke that sweeps over
                // several spots counts them all.
                for (int x = 0; x < myBucket.Length; x++)
                {
                    if (gameObject.collider2D.bounds.Intersects(myBucket[x].collider2D.bounds))
                    { 

                        myBucket[x].collider2D.enabled = false;
                        inside = true;
                        objectDetected = false;
                        // The renderer acts as a visited mark, so each spot adds to the counter
                        // once even though overlap is checked every frame.
                        if (myBucket[x].renderer.enabled == false)
                        {
                            myBucket[x].renderer.enabled = true;
                            AppController.armbandage++;

                        }

                        // The sixth spot also lets the item go.
                        if (AppController.armbandage == 6)
                        {
                            detected = false;
                            AppController.armbandage = 0;
                            // For example, timer 120 gives 12 + 4 = 16 points, and timer grows by
                            // 150/26, about 5.77.
                            AppController.score += (int)AppController.timer / 10 + 4;
                            AppController.timer += 150 / 26.0f;
                            blue.SetActive(true);//Blue Happy
                        }
                    }
                }

                // Released: the bandage stops following the touch.
                if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended)
                {
                    detected = false;
                    objectDetected = false;
                }
            }
        }
    }
}
