/*
 * Shows one of the first three children, picked at random on start and again on each checknow
 * call.
 */
using UnityEngine;

public class randomautot : MonoBehaviour
{

    public int random;
    // Start is called before the first frame update
    void Start()
    {
        random = Random.Range (0, 3);
         transform.GetChild(random).gameObject.SetActive(true);
    }

     public void checknow()
    {
        // Integer Random.Range excludes 3, giving 0, 1 or 2.
        random = Random.Range (0, 3);
                transform.GetChild(0).gameObject.SetActive(false);
        transform.GetChild(1).gameObject.SetActive(false);
        transform.GetChild(2).gameObject.SetActive(false);
         transform.GetChild(random).gameObject.SetActive(true);
    }
}
