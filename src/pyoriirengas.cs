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
         transform.GetChild(0).Rotate(10,0,10);
         transform.GetChild(1).Rotate(10,0,10);
         transform.GetChild(2).Rotate(10,0,10);

    }
}
