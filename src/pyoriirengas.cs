using UnityEngine;

public class pyoriirengas : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
         transform.GetChild(0).transform.Rotate(10,0,10);
         transform.GetChild(1).transform.Rotate(10,0,10);
         transform.GetChild(2).transform.Rotate(10,0,10);

    }
}
