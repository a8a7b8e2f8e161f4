/*
 * Runs the coin offer panel. close hides the "coinoffers" panel, and openshop also shows
 * "shopmenu". buygas spends prize coins, sets "howmany" to 5 and reloads scene 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class coinoffer : MonoBehaviour {

	public int prize = 10000;
	public int coins;
	// Use this for initialization
	void Start () {
		
	}
	public void close () {
		// The panel is hidden by moving it far off-screen rather than deactivating it.
		GameObject.Find ("coinoffers").GetComponent<Transform> ().localPosition = new Vector3 (9990, 9990, 0);
	}
	public void openshop () {
		GameObject.Find ("coinoffers").GetComponent<Transform> ().localPosition = new Vector3 (9990, 9990, 0);
		GameObject.Find ("shopmenu").GetComponent<Transform> ().localPosition = new Vector3 (0, -20, 0);
	}
	public void buygas () {
		coins = PlayerPrefs.GetInt ("coins");
		// With too few coins nothing happens. Both isoldnow branches write the same value.
		if (coins>=prize) {
			coins = coins - prize;
			PlayerPrefs.SetInt ("coins", coins);
			if (GameObject.Find ("restart").GetComponent<restart> ().isoldnow == 0) {
				PlayerPrefs.SetInt ("howmany", 5);
			} else {
				PlayerPrefs.SetInt ("howmany", 5);
			}
			SceneManager.LoadScene (0);
		}
	}
}
