/*
 * Cycles an Image through four sprites, using a counter that advances once per physics step.
 */
using UnityEngine;
using UnityEngine.UI;

public class imagechange : MonoBehaviour
{
	public Sprite kuva1;
	public Sprite kuva2;
	public Sprite kuva3;
	public Sprite kuva4;
	public int laskurr=10;
	public float mytime;
    void Start () 
    {
        
    }

	void FixedUpdate()
	{
		mytime+=1;
		// Thresholds are checked from largest down; with laskurr 10: kuva2 after 10 steps, kuva4
		// after 20, kuva3 after 30, kuva2 after 40, kuva1 after 150, then reset.
		if(mytime > (laskurr*15))
		{
		 GetComponent<Image>().sprite=kuva1;
		 mytime=0;
		}
		else if(mytime > (laskurr*4))
		{
		 GetComponent<Image>().sprite=kuva2;
		}
		else if(mytime > (laskurr*3))
		{
		 GetComponent<Image>().sprite=kuva3;
		}
		else if(mytime > (laskurr*2))
		{
		 GetComponent<Image>().sprite=kuva4;
		}
		else if(mytime > (laskurr))
		{
		 GetComponent<Image>().sprite=kuva2;
		}

	}

}
