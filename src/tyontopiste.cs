/*
 * Each frame pins this object to (0, 1, 0) in world space and keeps only its heading (euler y);
 * findparts looks up the helmet after one second.
 */
using UnityEngine;
using System.Collections;

public class tyontopiste : MonoBehaviour {

    public GameObject mopo;
    int ready;
    // Use this for initialization
    void Start() {
        gameObject.SendMessage("findparts");
    }

    public IEnumerator findparts()
    {

        yield return new WaitForSeconds(1);
        mopo = GameObject.Find("helmet").gameObject;
        ready = 1;


    }
    // Update is called once per frame
    void Update () {

        transform.position = new Vector3(0, 1, 0);
        transform.localEulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
    }
}
