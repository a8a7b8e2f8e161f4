/*
 * A clickable item: click notifies eventtracker and destroys this object whatever number holds,
 * and killme only destroys it.
 */
using UnityEngine;

public class rewardd : MonoBehaviour 
{
public int number;
	void Start () 
	{
	}


public void click ()
{
  if(number==0)
  {
    GameObject.Find("eventtracker").GetComponent<eventtracker>().avaatriplan();
    Destroy(this.gameObject);

  }
  else
  {
    GameObject.Find("eventtracker").GetComponent<eventtracker>().avaatriplan();
    Destroy(this.gameObject);
  }
}

public void killme ()
{
Destroy(this.gameObject);
}
}
