/*
 * Runs one shop button that upgrades one part of one bike. isrpm picks the part: 0 is motor, 2
 * suspension, 3 turbo, and any other value rpm. Each part keeps two levels in PlayerPrefs under
 * keys built from "mopo" + bikenumber + the part name: the current level, and the highest level
 * paid for under the same key with "paid" added. Start and check load both levels and draw the
 * price in child 0 and "level / 10" in child 2. Child 3 is the step-down control. click buys the
 * next level or climbs back up for free, while minuspower steps down without a refund, so
 * paidlevel never falls.
 */
using UnityEngine;

public class buyupgrade : MonoBehaviour {

	/// <summary>
	/// Price shown for and charged for the next level. Every branch that means "already paid" sets
	/// it to 0.
	/// </summary>
	public int prize = 2000;
	/// <summary>
	/// Base price of the bike's tier. The next level costs originalprize + round((level+1) *
	/// originalprize * 0.3). With a base of 3000, level 1 costs 3000 + 1800 = 4800 and level 9
	/// costs 3000 + 9000 = 12000.
	/// </summary>
	public int originalprize = 2000;
	public int coins;
	public int level = 1;
	/// <summary>
	/// Highest level ever bought for this part. Levels up to it can be re-entered without paying.
	/// </summary>
	public int paidlevel = 1;
	public int isrpm;
	/// <summary>
	/// Working copy of the global "paidpart" counter, which every purchase increments.
	/// </summary>
	public int paidpart;
	public int bikenumber;

	/// <summary>
	/// Sets the base price tier from bikenumber, then reloads the levels and redraws the button the
	/// same way Start does. Tiers: below 5 is 3000, 5–9 is 6000, 10–19 is 10000, and 20 and up is
	/// 30000. It overwrites any price set in the inspector, so call it again after bikenumber
	/// changes.
	/// </summary>
	public void check(){
		if (bikenumber < 5) {
			prize = 3000;
			originalprize = 3000;
		} else if (bikenumber < 10) {
			prize = 6000;
			originalprize = 6000;
		} else if (bikenumber < 20) {
			prize = 10000;
			originalprize = 10000;
		}
		else{
			prize = 30000;
			originalprize = 30000;
		}
		if (isrpm==0){
			level = PlayerPrefs.GetInt("mopo" + bikenumber + "motor");
			paidlevel = PlayerPrefs.GetInt("mopo" + bikenumber + "motorpaid");
		}
		else if (isrpm==2){
			level = PlayerPrefs.GetInt("mopo" + bikenumber + "suspension");
			paidlevel = PlayerPrefs.GetInt("mopo" + bikenumber + "suspensionpaid");
		}
		else if (isrpm==3){
			level = PlayerPrefs.GetInt("mopo" + bikenumber + "turbo");
			paidlevel = PlayerPrefs.GetInt("mopo" + bikenumber + "turbopaid");
			// For bikes 15 and 16, the object named "turbo2" grows with the turbo level. At level
			// 5, x and y become 0.6 + 5 × 0.021 = 0.705, while z stays 0.6. Every place that
			// changes the turbo level repeats this scaling.
			if (bikenumber==15) {
				GameObject.Find ("turbo2").transform.localScale = new Vector3 (0.6f+level*0.021f, 0.6f+level*0.021f, 0.6f);
			}
			if (bikenumber==16) {
				GameObject.Find ("turbo2").transform.localScale = new Vector3 (0.6f+level*0.021f, 0.6f+level*0.021f, 0.6f);
			}
		}
		else{
			level = PlayerPrefs.GetInt("mopo" + bikenumber + "rpm");	
			paidlevel = PlayerPrefs.GetInt("mopo" + bikenumber + "rpmpaid");
		}
		// PlayerPrefs.GetInt returns 0 for a key never written, so an untouched part starts at
		// level 1 with level 1 counted as paid.
		if (level==0) {
			level = 1;
		}
		if (paidlevel==0) {
			paidlevel = 1;
		}
		// Only at the paid frontier is a real price shown. Below paidlevel the next step is
		// already owned, so 0 is shown. Level 1 under a higher paidlevel misses the second branch
		// because of its level > 1 test, but lands in the final else, which also shows 0.
		if (level < 10 && level > 0 && level==paidlevel) {
		prize = originalprize + Mathf.RoundToInt((level+1)*originalprize*0.3f);
	
		// Spaces are inserted counting three digits from the right, and the higher index goes
		// first so the lower index still points at the right place. 4800 becomes "4 800", 12000
		// becomes "12 000", and 1234567 becomes "1234 567" and then "1 234 567".
		if (prize>999999 && prize<9999999) {
		transform.GetChild(0).GetComponent<UnityEngine.UI.Text> ().text = prize.ToString().Insert(4, " ").Insert (1, " ");
		}
		else if(prize>99999 && prize<999999){
		transform.GetChild(0).GetComponent<UnityEngine.UI.Text> ().text = prize.ToString().Insert(3, " ");
		}
		else if(prize>9999 && prize<99999){
		transform.GetChild(0).GetComponent<UnityEngine.UI.Text> ().text = prize.ToString().Insert(2, " ");
		}
		else {
		transform.GetChild(0).GetComponent<UnityEngine.UI.Text> ().text = prize.ToString().Insert(1, " ");
		}
		transform.GetChild (2).GetComponent<UnityEngine.UI.Text> ().text = level.ToString () + " / 10";
	} 
		else if (level < 10 && level>1 && level < paidlevel) {
			prize = 0;
			if (prize>999999 && prize<9999999) {
				transform.GetChild(0).GetComponent<UnityEngine.UI.Text> ().text = prize.ToString().Insert(4, " ").Insert (1, " ");
			}
			else if(prize>99999 && prize<999999){
				transform.GetChild(0).GetComponent<UnityEngine.UI.Text> ().text = prize.ToString().Insert(3, " ");
			}
			else if(prize>9999 && prize<99999){
				transform.GetChild(0).GetComponent<UnityEngine.UI.Text> ().text = prize.ToString().Insert(2, " ");
			}
			else {
				transform.GetChild(0).GetComponent<UnityEngine.UI.Text> ().text = prize.ToString().Insert(1, " ");
			}
			transform.GetChild (2).GetComponent<UnityEngine.UI.Text> ().text = level.ToString () + " / 10";
		}
	else if (level>9){
			transform.GetChild(0).GetComponent<UnityEngine.UI.Text> ().text = "MAX";
			transform.GetChild (2).GetComponent<UnityEngine.UI.Text> ().text = "10 / 10";
		}
		else {
			prize = 0;
			if (prize>999999 && prize<9999999) {
				transform.GetChild(0).GetComponent<UnityEngine.UI.Text> ().text = prize.ToString().Insert(4, " ").Insert (1, " ");
			}
			else if(prize>99999 && prize<999999){
				transform.GetChild(0).GetComponent<UnityEngine.UI.Text> ().text = prize.ToString().Insert(3, " ");
			}
			else if(prize>9999 && prize<99999){
				transform.GetChild(0).GetComponent<UnityEngine.UI.Text> ().text = prize.ToString().Insert(2, " ");
			}
			else {
				transform.GetChild(0).GetComponent<UnityEngine.UI.Text> ().text = prize.ToString().Insert(1, " ");
			}
			transform.GetChild (2).GetComponent<UnityEngine.UI.Text> ().text = level.ToString () + " / 10";
		}
		// The step-down control is shown only when there is a lower level to step to.
		if(level>1){
			transform.GetChild(3).gameObject.SetActive(true);
		}
		else{
			transform.GetChild(3).gameObject.SetActive(false);
		}
	
}
	/// <summary>
	/// Takes the inspector value of prize as the base price rather than check's tiers, then loads
	/// and draws like check.
	/// </summary>
	void Start () {
		originalprize = prize;
		if (isrpm==0){
			level = PlayerPrefs.GetInt("mopo" + bikenumber + "motor");
			paidlevel = PlayerPrefs.GetInt("mopo" + bikenumber + "motorpaid");
		}
		else if (isrpm==2){
			level = PlayerPrefs.GetInt("mopo" + bikenumber + "suspension");
			paidlevel = PlayerPrefs.GetInt("mopo" + bikenumber + "suspensionpaid");
		}
		else if (isrpm==3){
			level = PlayerPrefs.GetInt("mopo" + bikenumber + "turbo");
			paidlevel = PlayerPrefs.GetInt("mopo" + bikenumber + "turbopaid");
			if (bikenumber==15) {
				GameObject.Find ("turbo2").transform.localScale = new Vector3 (0.6f+level*0.021f, 0.6f+level*0.021f, 0.6f);
			}
			if (bikenumber==16) {
				GameObject.Find ("turbo2").transform.localScale = new Vector3 (0.6f+level*0.021f, 0.6f+level*0.021f, 0.6f);
			}
		}
		else{
			level = PlayerPrefs.GetInt("mopo" + bikenumber + "rpm");
			paidlevel = PlayerPrefs.GetInt("mopo" + bikenumber + "rpmpaid");
		}
		if (level==0) {
			level = 1;
		}
		if (paidlevel==0) {
			paidlevel = 1;
		}
		if (level < 10  && level>0 && level==paidlevel) {
			prize = originalprize + Mathf.RoundToInt((level+1)*originalprize*0.3f);

			if (prize>999999 && prize<9999999) {
				transform.GetChild(0).GetComponent<UnityEngine.UI.Text> ().text = prize.ToString().Insert(4, " ").Insert (1, " ");
			}
			else if(prize>99999 && prize<999999){
				transform.GetChild(0).GetComponent<UnityEngine.UI.Text> ().text = prize.ToString().Insert(3, " ");
			}
			else if(prize>9999 && prize<99999){
				transform.GetChild(0).GetComponent<UnityEngine.UI.Text> ().text = prize.ToString().Insert(2, " ");
			}
			else {
				transform.GetChild(0).GetComponent<UnityEngine.UI.Text> ().text = prize.ToString().Insert(1, " ");
			}
			transform.GetChild (2).GetComponent<UnityEngine.UI.Text> ().text = level.ToString () + " / 10";
		} 
		else if (level < 10  && level>1 && level<paidlevel) {
			prize = 0;
			if (prize>999999 && prize<9999999) {
				transform.GetChild(0).GetComponent<UnityEngine.UI.Text> ().text = prize.ToString().Insert(4, " ").Insert (1, " ");
			}
			else if(prize>99999 && prize<999999){
				transform.GetChild(0).GetComponent<UnityEngine.UI.Text> ().text = prize.ToString().Insert(3, " ");
			}
			else if(prize>9999 && prize<99999){
				transform.GetChild(0).GetComponent<UnityEngine.UI.Text> ().text = prize.ToString().Insert(2, " ");
			}
			else {
				transform.GetChild(0).GetComponent<UnityEngine.UI.Text> ().text = prize.ToString().Insert(1, " ");
			}
			transform.GetChild (2).GetComponent<UnityEngine.UI.Text> ().text = level.ToString () + " / 10";
		}
		else if (level>9){
			transform.GetChild(0).GetComponent<UnityEngine.UI.Text> ().text = "MAX";
			transform.GetChild (2).GetComponent<UnityEngine.UI.Text> ().text = "10 / 10";
		}
		else {
			prize = 0;
			if (prize>999999 && prize<9999999) {
				transform.GetChild(0).GetComponent<UnityEngine.UI.Text> ().text = prize.ToString().Insert(4, " ").Insert (1, " ");
			}
			else if(prize>99999 && prize<999999){
				transform.GetChild(0).GetComponent<UnityEngine.UI.Text> ().text = prize.ToString().Insert(3, " ");
			}
			else if(prize>9999 && prize<99999){
				transform.GetChild(0).GetComponent<UnityEngine.UI.Text> ().text = prize.ToString().Insert(2, " ");
			}
			else {
				transform.GetChild(0).GetComponent<UnityEngine.UI.Text> ().text = prize.ToString().Insert(1, " ");
			}
			transform.GetChild (2).GetComponent<UnityEngine.UI.Text> ().text = level.ToString () + " / 10";
		}
		// Only turns child 3 on. At level 1 it keeps whatever state the scene gave it.
		if(level>1){
 
			transform.GetChild(3).gameObject.SetActive(true);
		}
	}
	/// <summary>
	/// Lowers the current level by one and writes only the current-level key. paidlevel and coins
	/// are untouched, so click can later climb back up for free. The shown price becomes 0 because
	/// the next level is now below paidlevel.
	/// </summary>
	public void minuspower(){
		if (level>1) {
			level = level - 1;
			prize = 0;
			if (prize>999999 && prize<9999999) {
				transform.GetChild(0).GetComponent<UnityEngine.UI.Text> ().text = prize.ToString().Insert(4, " ").Insert (1, " ");
			}
			else if(prize>99999 && prize<999999){
				transform.GetChild(0).GetComponent<UnityEngine.UI.Text> ().text = prize.ToString().Insert(3, " ");
			}
			else if(prize>9999 && prize<99999){
				transform.GetChild(0).GetComponent<UnityEngine.UI.Text> ().text = prize.ToString().Insert(2, " ");
			}
			else {
				transform.GetChild(0).GetComponent<UnityEngine.UI.Text> ().text = prize.ToString().Insert(1, " ");
			}
			transform.GetChild (2).GetComponent<UnityEngine.UI.Text> ().text = level.ToString () + " / 10";
			if (isrpm==0){
				PlayerPrefs.SetInt("mopo" + bikenumber + "motor",level);
			}
			else if (isrpm==2){
				PlayerPrefs.SetInt("mopo" + bikenumber + "suspension",level);
			}
			else if (isrpm==3){
				PlayerPrefs.SetInt("mopo" + bikenumber + "turbo",level);
				if (bikenumber==15) {
					GameObject.Find ("turbo2").transform.localScale = new Vector3 (0.6f+level*0.021f, 0.6f+level*0.021f, 0.6f);
				}
				if (bikenumber==16) {
					GameObject.Find ("turbo2").transform.localScale = new Vector3 (0.6f+level*0.021f, 0.6f+level*0.021f, 0.6f);
				}
			}
			else{
				PlayerPrefs.SetInt("mopo" + bikenumber + "rpm",level);				
			}
			// Plays the same sound that click uses for a free step up.
			GameObject.Find ("sound1").GetComponent<sound1> ().soitaalennus ();
		}
		// Level 1 has nothing below it, so the step-down control is hidden.
		if (level<2) {
			transform.GetChild (3).gameObject.SetActive (false);
		}
	}

	/// <summary>
	/// Re-reads coins from PlayerPrefs on every call, so spending done elsewhere is respected.
	/// There are three outcomes: a paid purchase at the paid frontier, a free step up below
	/// paidlevel, or otherwise opening the shop menu.
	/// </summary>
	public void click(){
		coins = PlayerPrefs.GetInt("coins");
		// Buying is allowed only when level equals paidlevel. Both values then rise together and
		// stay equal. Example with base 3000, level 1 and 10000 coins: the purchase costs 4800,
		// leaving 5200 coins and level 2. The next price becomes 3000 + round(3 × 900) = 5700.
		if (level < 10 && coins >= prize && level==paidlevel) {
			level = level + 1;
			paidlevel = paidlevel + 1;
			// "paidpart" counts purchases across every bike and part, not just this button.
			paidpart = PlayerPrefs.GetInt("paidpart");
			paidpart = paidpart + 1;	
			PlayerPrefs.SetInt("paidpart", paidpart);
			GameObject.Find ("sound1").GetComponent<sound1> ().soitaosto ();
			if (isrpm==0){
				PlayerPrefs.SetInt("mopo" + bikenumber + "motor",level);
				PlayerPrefs.SetInt("mopo" + bikenumber + "motorpaid",paidlevel);
			}
			else if (isrpm==2){
				PlayerPrefs.SetInt("mopo" + bikenumber + "suspension",level);
				PlayerPrefs.SetInt("mopo" + bikenumber + "suspensionpaid",paidlevel);
			}
			else if (isrpm==3){
				PlayerPrefs.SetInt("mopo" + bikenumber + "turbo",level);
				PlayerPrefs.SetInt("mopo" + bikenumber + "turbopaid",paidlevel);
				if (bikenumber==15) {
					GameObject.Find ("turbo2").transform.localScale = new Vector3 (0.6f+level*0.021f, 0.6f+level*0.021f, 0.6f);
				}
				if (bikenumber==16) {
					GameObject.Find ("turbo2").transform.localScale = new Vector3 (0.6f+level*0.021f, 0.6f+level*0.021f, 0.6f);
				}
			}
			else{
				PlayerPrefs.SetInt("mopo" + bikenumber + "rpm",level);
				PlayerPrefs.SetInt("mopo" + bikenumber + "rpmpaid",paidlevel);
			}
			coins = coins - prize;
			PlayerPrefs.SetInt ("coins", coins);
			// Groups the coin label with spaces up to eight digits. 12345678 becomes "12345 678"
			// and then "12 345 678".
			if (coins > 9999999 && coins < 99999999) {
				GameObject.Find ("coins").GetComponent<UnityEngine.UI.Text> ().text = coins.ToString ("#").Insert(5, " ").Insert(2, " ");
			} else if (coins > 999999 && coins < 9999999) {
				GameObject.Find ("coins").GetComponent<UnityEngine.UI.Text> ().text = coins.ToString ("#").Insert(4, " ").Insert(1, " ");
			} else if (coins > 99999 && coins < 999999) {
				GameObject.Find ("coins").GetComponent<UnityEngine.UI.Text> ().text = coins.ToString ("#").Insert(3, " ");
			} else if (coins > 9999 && coins < 99999) {
				GameObject.Find ("coins").GetComponent<UnityEngine.UI.Text> ().text = coins.ToString ("#").Insert(2, " ");
			} else if (coins > 999 && coins < 9999) {
				GameObject.Find ("coins").GetComponent<UnityEngine.UI.Text> ().text = coins.ToString ().Insert(1, " ");
			} else {
				GameObject.Find ("coins").GetComponent<UnityEngine.UI.Text> ().text = coins.ToString ();
			}
			// Buying level 10 leaves nothing more to buy, so MAX is shown instead of a price.
			if (level<10){
			prize = originalprize + Mathf.RoundToInt((level+1)*originalprize*0.3f);
			if (prize>999999 && prize<9999999) {
				transform.GetChild(0).GetComponent<UnityEngine.UI.Text> ().text = prize.ToString().Insert(4, " ").Insert (1, " ");
			}
			else if(prize>99999 && prize<999999){
				transform.GetChild(0).GetComponent<UnityEngine.UI.Text> ().text = prize.ToString().Insert(3, " ");
			}
			else if(prize>9999 && prize<99999){
				transform.GetChild(0).GetComponent<UnityEngine.UI.Text> ().text = prize.ToString().Insert(2, " ");
			}
			else {
				transform.GetChild(0).GetComponent<UnityEngine.UI.Text> ().text = prize.ToString().Insert(1, " ");
			}
				transform.GetChild (2).GetComponent<UnityEngine.UI.Text> ().text = level.ToString () + " / 10";
			}
			else{
				transform.GetChild(0).GetComponent<UnityEngine.UI.Text> ().text = "MAX";
				transform.GetChild (2).GetComponent<UnityEngine.UI.Text> ().text = "10 / 10";
			}
		}
		else if (level < 10 && level<paidlevel) {
			level = level + 1;
			GameObject.Find ("sound1").GetComponent<sound1> ().soitaalennus ();
			if (isrpm==0){
				PlayerPrefs.SetInt("mopo" + bikenumber + "motor",level);
			}
			else if (isrpm==2){
				PlayerPrefs.SetInt("mopo" + bikenumber + "suspension",level);
			}
			else if (isrpm==3){
				PlayerPrefs.SetInt("mopo" + bikenumber + "turbo",level);
				if (bikenumber==15) {
					GameObject.Find ("turbo2").transform.localScale = new Vector3 (0.6f+level*0.021f, 0.6f+level*0.021f, 0.6f);
				}
				if (bikenumber==16) {
					GameObject.Find ("turbo2").transform.localScale = new Vector3 (0.6f+level*0.021f, 0.6f+level*0.021f, 0.6f);
				}
			}
			else{
				PlayerPrefs.SetInt("mopo" + bikenumber + "rpm",level);
			}
			// Once level reaches paidlevel again, the real price of the next purchase is shown. A
			// level still below paidlevel shows 0.
			if (level<10 && level==paidlevel || level<10 && level==paidlevel-1){
				if(paidlevel==level){
				prize = originalprize + Mathf.RoundToInt((level+1)*originalprize*0.3f);
				}else{prize=0;}
				if (prize>999999 && prize<9999999) {
					transform.GetChild(0).GetComponent<UnityEngine.UI.Text> ().text = prize.ToString().Insert(4, " ").Insert (1, " ");
				}
				else if(prize>99999 && prize<999999){
					transform.GetChild(0).GetComponent<UnityEngine.UI.Text> ().text = prize.ToString().Insert(3, " ");
				}
				else if(prize>9999 && prize<99999){
					transform.GetChild(0).GetComponent<UnityEngine.UI.Text> ().text = prize.ToString().Insert(2, " ");
				}
				else {
					transform.GetChild(0).GetComponent<UnityEngine.UI.Text> ().text = prize.ToString().Insert(1, " ");
				}
				transform.GetChild (2).GetComponent<UnityEngine.UI.Text> ().text = level.ToString () + " / 10";
			}
			else if (level < 10 && level<paidlevel){
				prize = 0;
				if (prize>999999 && prize<9999999) {
					transform.GetChild(0).GetComponent<UnityEngine.UI.Text> ().text = prize.ToString().Insert(4, " ").Insert (1, " ");
				}
				else if(prize>99999 && prize<999999){
					transform.GetChild(0).GetComponent<UnityEngine.UI.Text> ().text = prize.ToString().Insert(3, " ");
				}
				else if(prize>9999 && prize<99999){
					transform.GetChild(0).GetComponent<UnityEngine.UI.Text> ().text = prize.ToString().Insert(2, " ");
				}
				else {
					transform.GetChild(0).GetComponent<UnityEngine.UI.Text> ().text = prize.ToString().Insert(1, " ");
				}
				transform.GetChild (2).GetComponent<UnityEngine.UI.Text> ().text = level.ToString () + " / 10";
			}
			else {
				prize = 0;
				transform.GetChild(0).GetComponent<UnityEngine.UI.Text> ().text = "MAX";
				transform.GetChild (2).GetComponent<UnityEngine.UI.Text> ().text = level.ToString () + " / 10";
			}
		}
		else {
			// Reached at level 10, or at the frontier with too few coins. It moves "shopmenu" to
			// the origin.
			GameObject.Find ("shopmenu").GetComponent<Transform> ().localPosition = new Vector3 (0, 0, 0);	
		}	
		if(level>1){
			transform.GetChild(3).gameObject.SetActive(true);
		}
	}
}
