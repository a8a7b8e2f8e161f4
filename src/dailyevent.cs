/*
 * Shows one of four child challenges, picked at random, and counts a 30-second limit down on the
 * "timeattacktext" label. When it runs out, the player's bike is made to fall and the challenge
 * object destroys itself.
 */
using UnityEngine;
using UnityEngine.UI;
public class dailyevent : MonoBehaviour {
public GameObject timetext;
	public int random;
	public float mytime=30f;
	// Use this for initialization
	void Start () {
	timetext=GameObject.Find("timeattacktext");
		// The int overload excludes 4, so this gives 0 to 3, one index per child.
		random=Random.Range(0,4);
		transform.GetChild(0).gameObject.SetActive(false);
		transform.GetChild(1).gameObject.SetActive(false);
		transform.GetChild(2).gameObject.SetActive(false);
		transform.GetChild(3).gameObject.SetActive(false);
		transform.GetChild(random).gameObject.SetActive(true);
	}
	void FixedUpdate () {
		// Takes off 0.02 per physics step, which is one second per second at Unity's default fixed
		// timestep.
		mytime=mytime-0.02f;
		timetext.GetComponent<Text>().text=mytime.ToString("#.#")+" S. time left";

		if(mytime<1f)
		{
			GameObject.Find("Player").GetComponent<BikeAnimation>().kaatuunytt();
			Destroy(this.gameObject);
		}
	}
}
