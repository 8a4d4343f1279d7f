/*
 * On each enable, refills AppController.randomNos with 0 to Length-1, shuffles it in place, and
 * enables each Thaught1, whose delayed GenerateNext then reads its request from randomNos[min].
 */
using UnityEngine;

public class RandomShuffle : MonoBehaviour
{
    public GameObject[] thaugh;
    // Use this for initialization
    void Start()
    {
    }
    /// <summary>
    /// OnEnable, unlike Start, runs on every activation, so reactivating the object reshuffles the
    /// order.
    /// </summary>
    void OnEnable()
    {

        for (int i = 0; i < AppController.randomNos.Length; i++)
        {
            AppController.randomNos[i] = i;
        }
        ReshuffleArray();
        for (int j = 0; j < thaugh.Length; j++)
        {
            thaugh[j].GetComponent<Thaught1>().enabled = true;
        }
    }
    void Update()
    {
    }
    void ReshuffleArray()
    {
        for (int i = 0; i < AppController.randomNos.Length; i++)
        {
            int num = AppController.randomNos[i];
            // The int form of Random.Range excludes its upper bound, so rand lies between i and
            // the last index, as a Fisher-Yates shuffle needs.
            int rand = Random.Range(i, AppController.randomNos.Length);
            AppController.randomNos[i] = AppController.randomNos[rand];
            AppController.randomNos[rand] = num;
        }
    }
}
