/*
 * Hides this object for good: a click moves it far off-screen and saves showed=1, so later starts
 * hide it at once.
 */
using UnityEngine;
using UnityEngine.UI;

public class move : MonoBehaviour
{
	public int showed;
    void Start () 
    {
		showed=PlayerPrefs.GetInt("showed");
		if(showed == 1)
		{
         transform.position=new Vector2(9999,9999);
		}
        
    }

	public void clickme()
	{
		transform.position=new Vector2(9999,9999);
		showed=1;
		PlayerPrefs.SetInt("showed",showed);
	}
}
