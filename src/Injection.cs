using UnityEngine;

/// <summary>
/// Each tap pushes the syringe down 0.3 and shows the next blood level; three taps finish.
/// </summary>
public class Injection : MonoBehaviour
{
    public GameObject[] blood;
    public GameObject blue;
    int a;
    float x;
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (Utility.isClicked_2D(collider2D))
        {
            // Guards blood[a] so the array is never indexed past 3.
            if (a != 3)
            {
                x = transform.position.y;
                x -= 0.3f;
                transform.position = new Vector3(transform.position.x, x, transform.position.z);
                blood[a].SetActive(true);
                a++;
                // Only the tap that shows the third level scores.
                if (a == 3)
                {
                    AppController.score += (int)AppController.timer / 10 + 3;
                    AppController.timer += 150 / 39.0f;
                    blue.SetActive(true);//Blue Happy
                }
            }
        }
    }
}
