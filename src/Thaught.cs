/*
 * One second after each enable, activates every draggable candy, shows one randomly chosen candy
 * picture and enables the matching draggable candy's collider. It then disables itself so the next
 * enable repeats the cycle.
 */
using UnityEngine;

public class Thaught : MonoBehaviour
{
    public GameObject[] candies;
    public GameObject[] dragablecandy;
    int candynumber;
    void Start()
    {
    }
    void OnEnable()
    {
        Invoke("GenerateNext", 1f);
    }

    // Update is called once per frame
    void Update()
    {
    }

    void GenerateNext()
    {
        for (int i = 0; i < dragablecandy.Length; i++)
        {
            dragablecandy[i].SetActive(true);
        }
        // The int form of Random.Range excludes its upper bound, so the index fits candies;
        // dragablecandy must be at least as long.
        candynumber = Random.Range(0, candies.Length);
        candies[candynumber].SetActive(true);
        dragablecandy[candynumber].collider2D.enabled = true;

        gameObject.GetComponent<Thaught>().enabled = false;
    }
}
