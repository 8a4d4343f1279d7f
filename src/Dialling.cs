/*
 * A chain of dial buttons. A tap on this button's collider shows its digit, enables the next
 * button's collider and disables its own, so the buttons can only be tapped in order.
 */
using UnityEngine;

public class Dialling : MonoBehaviour
{

    public GameObject mynumber;
    public GameObject nextcollider;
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
            AppController.numberdial++;
            // The eleventh tap scores: timer 60 gives 6 + 42 = 48 points and adds 150/5.2, about
            // 28.85, to timer.
            if (AppController.numberdial == 11)
            {

                AppController.score += (int)AppController.timer / 10 + 42;
                AppController.timer += 150 / 5.2f;
                blue.SetActive(true);//Blue Happy
            }
            mynumber.SetActive(true);
            nextcollider.collider2D.enabled = true;
            gameObject.collider2D.enabled = false;
        }
    }
}
