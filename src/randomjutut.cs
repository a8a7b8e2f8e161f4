/*
 * Activates one of the first six children, picked at random on start and again whenever checknow
 * runs.
 */
using UnityEngine;

public class randomjutut : MonoBehaviour
{

    public int random;
    // Start is called before the first frame update
    void Start()
    {
        random = Random.Range (0, 6);
         transform.GetChild(random).gameObject.SetActive(true);
    }

     public void checknow()
    {
        // The upper bound 6 is excluded; all six are hidden first so only the new pick stays
        // shown.
        random = Random.Range (0, 6);
        transform.GetChild(0).gameObject.SetActive(false);
        transform.GetChild(1).gameObject.SetActive(false);
        transform.GetChild(2).gameObject.SetActive(false);
        transform.GetChild(3).gameObject.SetActive(false);
        transform.GetChild(4).gameObject.SetActive(false);
        transform.GetChild(5).gameObject.SetActive(false);
         transform.GetChild(random).gameObject.SetActive(true);
    }
}
