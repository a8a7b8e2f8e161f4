/*
 * A taillight pickup. On first entering an object tagged "maa", it plays the tail sound, becomes a
 * solid physics body and is parented under a ground object. It then adds 200 coins to the saved
 * total, bumps the saved taillight count, and destroys itself about 100 physics steps later.
 */
using UnityEngine;

public class taillight : MonoBehaviour {

    public GameObject sound1;

    public int laskee;
    public float mytime;
    public int coins;
    public int howmany;
    public int maa;

    // Use this for initialization
    void Start () {
        // The sound player is found by the object name "sound3", which must carry a sound1
        // component.
        sound1 = GameObject.Find("sound3");
        maa = PlayerPrefs.GetInt("maa");
    }
	
	public void FixedUpdate()
    {

        if (laskee == 1)
        {
            // Counts FixedUpdate calls, not seconds; the object is destroyed on the 101st step,
            // about 2 s at the default 0.02 s timestep.
            mytime++;
            if (mytime > 100f)
            {
                Destroy(gameObject);
            }
        }
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "maa")
        {
            sound1.GetComponent<sound1>().soitatail();
            // Turning off kinematic mode and trigger mode lets the light fall and collide as a
            // solid body.
            GetComponent<Rigidbody2D>().isKinematic = false;
            GetComponent<BoxCollider2D>().isTrigger = false;

            // Race values 7, 8 and 9 from PlayerPrefs "maa" attach the light under "Bottom2"; all
            // other values use "Bottom".
            if (maa == 7 || maa == 8 || maa == 9)
            {
                gameObject.transform.SetParent(GameObject.Find("Bottom2").transform);
            }
            else{
                gameObject.transform.SetParent(GameObject.Find("Bottom").transform);
            }

            // Reads the saved total again on each pickup, so a stored 350 becomes 550.
            coins = PlayerPrefs.GetInt("coins");
            coins = coins + 200;
            PlayerPrefs.SetInt("coins", coins);
            GameObject.Find("coins").GetComponent<UnityEngine.UI.Text>().text = coins.ToString("#");
            GameObject.Find("bikespawn").GetComponent<bikespawn>().coins = 200f;
            GameObject.Find("bikespawn").GetComponent<bikespawn>().spawnstuntcoins5();
            howmany = PlayerPrefs.GetInt("taillight");
            howmany++;
            PlayerPrefs.SetInt("taillight", howmany);
            laskee = 1;
        }

    }

}
