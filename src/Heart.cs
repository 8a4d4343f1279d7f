/*
 * Moves a marker along a bar in step with the shared timer, and counts that timer down until it
 * reaches zero.
 */
using UnityEngine;

public class Heart : MonoBehaviour
{
    bool GameEnd;
    float barWidth;
    Vector3 initialposition;
    float rate = 1.0f;
    float start = -2.13f;
    float end = 0.54f;
    // Use this for initialization
    void Start()
    {
        initialposition = transform.position;
        barWidth = end - start;
        GameEnd = false;
    }

    // Update is called once per frame
    void Update()
    {
        // The bar is 0.54 - (-2.13) = 2.67 wide; timer 100 gives (100/200) * 2.67, about 1.34 to
        // the right of the start, and timer 200 reaches the far end.
        float p = (AppController.timer / 200f) * barWidth;
        transform.position = new Vector3(initialposition.x + p, transform.position.y, transform.position.z);

    }

    void FixedUpdate()
    {
        if (GameEnd == false)
        {
            AppController.timer-= rate * Time.deltaTime;
        }
        if (AppController.timer <= 0)
        {
            // Nothing here clears GameEnd, so the countdown stays stopped even if timer later
            // rises.
            GameEnd = true;
        }
    }
}
