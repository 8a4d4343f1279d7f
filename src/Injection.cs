using UnityEngine;

/// <summary>
/// Each tap pushes the syringe down 0.3 and shows the next blood level; three taps finish.
/// </summary>
public class Injection : MonoBehaviour
{
    public GameObject[] blood;
    public GameObject blue;
    int level;
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (Utility.isClicked_2D(collider2D))
        {
            // Guards blood[level] so the array is never indexed past 3.
            if (level != 3)
            {
                transform.position = new Vector3(transform.position.x, transform.position.y - 0.3f, transform.position.z);
                blood[level].SetActive(true);
                level++;
                // Only the tap that shows the third level scores.
                if (level == 3)
                {
                    AppController.score += (int)AppController.timer / 10 + 3;
                    AppController.timer += 150 / 39.0f;
                    blue.SetActive(true);//Blue Happy
                }
            }
        }
    }
}
