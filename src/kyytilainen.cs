/*
 * Detaches a passenger from the bike on its first 2D collision and removes it shortly after.
 * kerran marks the first hit: it blocks repeat handling and starts the FixedUpdate countdown that
 * destroys the object after 100 physics steps.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class kyytilainen : MonoBehaviour
{
	public int kerran;
	public float mytime;
    void Start () 
    {
    }


	public void FixedUpdate()
	{
		if(kerran==1)
		{
			mytime+=1;
			if(mytime>100)
			Destroy(gameObject);
		}
		
	}

	void OnCollisionEnter2D(Collision2D collision)
	{
		
		if(kerran == 0)
		{
			kerran=1;
			 GameObject.Find("sound1").GetComponent<sound1>().soitaennatys();
		// Only joints on mopo connected to the body named katumies2 are destroyed, which frees it
		// while the other joints stay.
		SpringJoint2D[] joint = GameObject.Find("mopo").GetComponents<SpringJoint2D>();
		 foreach (var elem in joint)
		   if (elem.connectedBody.gameObject.name == "katumies2")
			  Destroy(elem);
		HingeJoint2D[] hinge = GameObject.Find("mopo").GetComponents<HingeJoint2D>();
		foreach (var elem in hinge)
		   if (elem.connectedBody.gameObject.name == "katumies2")
			  Destroy(elem);
          
          // Gravity scale and mass of 3 make the freed body fall under its own weight.
          GetComponent<Rigidbody2D>().gravityScale=3;
		  GetComponent<Rigidbody2D>().mass=3;
		  
		 
		 GameObject.Find("takarengas").GetComponent<Rigidbody2D>().mass=3;

			// If no object named Bottom exists, Find returns null and the access throws, so the
			// object is parented to Bottom2 instead.
			try
			{
			gameObject.transform.SetParent( GameObject.Find("Bottom").gameObject.transform);
			}
			catch
			{
		    gameObject.transform.SetParent(GameObject.Find("Bottom2").gameObject.transform);
			}
		}
	}
}
