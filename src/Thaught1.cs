using UnityEngine;

/// <summary>
/// Shows the candy a patient wants, taken from randomNos at index min.
/// </summary>
public class Thaught1 : MonoBehaviour
{
    public GameObject[] candies;
    [HideInInspector]
    public int candynumber;
    int requests;
    public int min;
    // Use this for initialization
    void Start()
    {
    }
    void OnEnable()
    {
        for (int i = 0; i < candies.Length; i++)
        {
            candies[i].SetActive(false);
        }
        // requests is never reset, so only the first two enables schedule a new request.
        if (requests != 2)
        {
            Invoke("GenerateNext", 1f);
            requests++;
        }
    }
    // Update is called once per frame
    void Update()
    {
    }

    void GenerateNext()
    {
        // min must stay below randomNos.Length.
        candynumber = AppController.randomNos[min];
        candies[candynumber].SetActive(true);
        // Disabled so the next enable from a feed triggers OnEnable again.
        gameObject.GetComponent<Thaught1>().enabled = false;
    }

}
