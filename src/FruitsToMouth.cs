/*
 * Drags a fruit to the patient who is asking for it. While the fruit is held, the code finds which
 * Thaught1 request shows this fruit's candynum. On release over that patient's mouth collider, it
 * re-enables the request so that the request moves on to the next shuffled item. Every release,
 * hit or miss, returns the fruit to where the drag began, so the same fruit can be used again. The
 * sixth correct feed resets the shared counter and adds score and time.
 */
using UnityEngine;

public class FruitsToMouth : MonoBehaviour
{
    bool detected;
    public GameObject[] myBucket;
    Vector2 offset;
    Vector3 initialPosition;
    Vector3 initialposition;
    public GameObject blue;
    public GameObject[] thaugh;
    public LayerMask layer;
    /// <summary>
    /// Identifies this fruit; it is compared with Thaught1.candynumber, which Thaught1.GenerateNext
    /// takes from AppController.randomNos.
    /// </summary>
    public int candynum;
    /// <summary>
    /// Used as an index into both thaugh and myBucket, so the two arrays must list the patients in
    /// the same order.
    /// </summary>
    int patientnumber;
    void Awake()
    {

        initialPosition = transform.position;
    }

    /// <summary>
    /// Shared by every FruitsToMouth instance, so only one fruit can be held at a time.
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
            // if no object is held
            if (Utility.getTouched_Phase2D(0) == TouchPhase.Began && collider2D == Physics2D.OverlapPoint(Utility.getPositionVector2(), layer) && objectDetected == false)
            {
                detected = true;

                offset = new Vector2(transform.position.x - Utility.getPositionVector2().x, transform.position.y - Utility.getPositionVector2().y);
                objectDetected = true;
                initialposition = gameObject.transform.position;

            }
            if (detected)
            {
                transform.position = new Vector3(Utility.getPositionVector2().x + offset.x, Utility.getPositionVector2().y + offset.y, transform.position.z);
                // Rechecked every frame, and the last matching request wins. With no match, the
                // previous index stays (0 at first). If thaugh[1] shows candynumber 3 and candynum
                // is 3, patientnumber becomes 1.
                for (int e = 0; e < thaugh.Length; e++)
                {
                    if (thaugh[e].GetComponent<Thaught1>().candynumber == candynum)
                    {
                        patientnumber = e;
                    }
                }
                //released on Bucket
                if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended)
                {
                    if (gameObject.collider2D.bounds.Intersects(myBucket[patientnumber].collider2D.bounds))
                    {
                        
                        detected = false;


                        objectDetected = false;
                        // Checked again, so a drop counts only while that patient still asks for
                        // this fruit.
                        if (thaugh[patientnumber].GetComponent<Thaught1>().candynumber == candynum)
                        {
                            thaugh[patientnumber].GetComponent<Thaught1>().enabled = true;
                            // min is the index Thaught1.GenerateNext reads from randomNos. Because
                            // GenerateNext runs one second after the enable, raising min here
                            // moves this patient on to its next request.
                            thaugh[patientnumber].GetComponent<Thaught1>().min++;
                            AppController.mouth++;
                        }
                        if (AppController.mouth == 6)
                        {
                            AppController.mouth = 0;
                            AppController.score += (int)AppController.timer / 10 + 30;
                            // For example, timer 90 gives 9 + 30 = 39 points, and timer grows by
                            // 150/6.5, about 23.08.
                            AppController.timer += 150 / 6.5f;
                            blue.SetActive(true);//Blue Happy
                        }

                        // The fruit goes back even after a correct feed, so it can be dragged
                        // again.
                        transform.position = initialposition;
                    }
                    else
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
