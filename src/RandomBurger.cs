/*
 * Builds a random order in AppController.randomNo and then switches on each plate's BurgerRandom.
 */
using UnityEngine;

public class RandomBurger : MonoBehaviour
{
    public GameObject[] plates;
    void Start()
    {


        for (int p = 0; p < AppController.randomNo.Length; p++)
        {
            // The array is filled with 0 to Length-1 first, so the shuffle yields a permutation of
            // those indices.
            AppController.randomNo[p] = p;
        }
        ReshuffleArray();
        // The plates are enabled only after the shuffle, so the array is already in its final
        // order when they start.
        for (int q = 0; q < plates.Length; q++)
        {
            plates[q].GetComponent<BurgerRandom>().enabled = true;
        }


    }
    void Update()
    {
 
    }
    void ReshuffleArray()
    {
        for (int p = 0; p < AppController.randomNo.Length; p++)
        {
            int num = AppController.randomNo[p];
            // Random.Range with int arguments excludes its upper bound, so rand lies between p and
            // the last index, as a Fisher-Yates shuffle needs.
            int rand = Random.Range(p, AppController.randomNo.Length);
            AppController.randomNo[p] = AppController.randomNo[rand];
            AppController.randomNo[rand] = num;
        }
    }
}
