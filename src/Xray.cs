/*
 * Each tap on this object's collider reveals its linked part, adds one to the shared xray count
 * and hides the tapped object, so each object counts once; the third reveal adds score and time.
 */
using UnityEngine;

public class Xray : MonoBehaviour
{

    public GameObject mypart;
    public GameObject blue;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (Utility.isClicked_2D(collider2D))
        {
            mypart.SetActive(true);
            AppController.xray++;
            if (AppController.xray == 3)
            {
                // For example, timer 50 gives 5 + 4 = 9 points.
                AppController.score += (int)AppController.timer / 10 + 4;
                AppController.timer += 150 / 39.0f;
                blue.SetActive(true);//Blue Happy
            }
            
            gameObject.SetActive(false);
        }
    }
}
