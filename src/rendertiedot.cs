/*
 * Shows one bike entry on a garage screen and works out its displayed stats. checkstatus reads the
 * bike's unlock flag from PlayerPrefs. It then either enables the play, parts, paint, upgrades and
 * sell buttons, or shows an unlock button with the spaced price; either way it ends in
 * calculatepowers. calculatepowers loads part levels and four tune values from keys prefixed with
 * the bike number. From these, the base stats and the upgrade levels it computes five totals, sets
 * the stat sliders and highlights the bought levels. savetunes and resettunes write tunes and
 * recompute; tallennastatsit stores the last computed totals.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class rendertiedot: MonoBehaviour {

/// <summary>
/// Only exactly 1 counts as unlocked. It is reloaded from PlayerPrefs only when mopo is above 0;
/// otherwise the field's own value decides.
/// </summary>
public int unlocked;
/// <summary>
/// Bike number used as the prefix or suffix of every PlayerPrefs key read or written here, so each
/// bike keeps its own parts and tunes.
/// </summary>
public int mopo;
/// <summary>
/// Declaring this field hides the inherited Object.name, so the label gets this string, not the
/// GameObject's name.
/// </summary>
public string name="Scooter 50cc";
/// <summary>
/// Price shown and handed to the unlock button while the bike is locked.
/// </summary>
public int prize=100000;
/// <summary>
/// Base stats; part levels, upgrade levels and tune values are added to or multiply these.
/// </summary>
public int speed=60;
public int acc=50;
public int wheelie=50;
public int grip=100;
public int durability=100;

public void checkstatus(){
	// The name label is set before the lock check, so it changes for locked and unlocked bikes
	// alike.
	GameObject.Find ("globalname").GetComponent<Text> ().text = name;
		if(mopo>0){
			// A missing key reads as 0, so a bike never unlocked falls into the locked branch; for
			// mopo 3 the key is "unlocked3".
			unlocked = PlayerPrefs.GetInt ("unlocked"+mopo);
		}
	if (unlocked == 1) {
		GameObject.Find ("gotoplay").GetComponent<Button> ().interactable = true;
		GameObject.Find ("openpartsmenu").GetComponent<Button> ().interactable = true;
		GameObject.Find ("openpaintmenu").GetComponent<Button> ().interactable = true;
		GameObject.Find ("openupgradesmenu").GetComponent<Button> ().interactable = true;
		GameObject.Find ("opensellmenu").GetComponent<Button> ().interactable = true;
		// The unlock button is moved far away by world position rather than disabled; the locked
		// branch brings it back by setting its local position to the origin.
		GameObject.Find ("selectglobalmopo").transform.position = new Vector3 (9990, 0, 0);
		// Asks the parts save object to load its data before the stats are recomputed from
		// PlayerPrefs.
		GameObject.Find ("savepartsbutton").SendMessage ("loadpartss");
		calculatepowers ();
	} else {
		GameObject.Find ("gotoplay").GetComponent<Button> ().interactable = false;
		GameObject.Find ("openpartsmenu").GetComponent<Button> ().interactable = false;
		GameObject.Find ("openpaintmenu").GetComponent<Button> ().interactable = false;
		GameObject.Find ("openupgradesmenu").GetComponent<Button> ().interactable = false;
		GameObject.Find ("opensellmenu").GetComponent<Button> ().interactable = false;
		GameObject.Find ("selectglobalmopo").transform.localPosition = new Vector3 (0, 0, 0);
		GameObject.Find ("selectglobalmopotext").GetComponent<Text> ().text = "Unlock";
		// The unlock button receives both price and bike number, so it can act on this bike
		// without a reference back to this component.
		GameObject.Find ("selectglobalmopo").GetComponent<selectglobalmopo> ().prize = prize;
		GameObject.Find ("selectglobalmopo").GetComponent<selectglobalmopo> ().mopo = mopo;

		// Spaces the digits in groups of three, inserting at the later index first so the earlier
		// index still counts from the unspaced string: 12345678 becomes "12345 678", then "12 345
		// 678".
		if (prize > 9999999 && prize <= 99999999) {
			GameObject.Find ("selectglobalprize").GetComponent<Text> ().text = prize.ToString ("#").Insert (5, " ").Insert (2, " ");
		} else if (prize > 999999 && prize <= 9999999) {
			// Seven digits: 1234567 becomes "1234 567", then "1 234 567".
			GameObject.Find ("selectglobalprize").GetComponent<Text> ().text = prize.ToString ("#").Insert (4, " ").Insert (1, " ");
		} else if (prize > 99999 && prize <= 999999) {
			// Six digits: the default 100000 becomes "100 000".
			GameObject.Find ("selectglobalprize").GetComponent<Text> ().text = prize.ToString ("#").Insert (3, " ");
		} else if (prize > 9999 && prize <= 99999) {
			GameObject.Find ("selectglobalprize").GetComponent<Text> ().text = prize.ToString ("#").Insert (2, " ");
		} else if (prize > 999 && prize <= 9999) {
			// Four digits: 2500 becomes "2 500".
			GameObject.Find ("selectglobalprize").GetComponent<Text> ().text = prize.ToString().Insert (1, " ");
		} else {
			// Values of 999 or less, and values above 99999999, are shown with no spacing.
			GameObject.Find ("selectglobalprize").GetComponent<Text> ().text = prize.ToString();
		}
		// Stats are still computed while locked, so the sliders preview the bike before it is
		// bought.
		calculatepowers ();
	}
	

}


/// <summary>
/// Bought level per part, from 1 (nothing bought) up to 5. The level is also the child index of
/// that option in the parts menu row, so it must stay within 1 to 5.
/// </summary>
public int boughtrim=1;
public int boughtmotor=1;
public int boughtchasis=1;
public int boughtsuspension=1;
public int boughtturbo=1;
public int boughtnitro=1;

/// <summary>
/// Results of the last stat calculation; these are what the sliders show and tallennastatsit saves.
/// </summary>
public int totalspeed=1;
public int totalacc=1;
public int totalwheelie=1;
public int totalgrip=1;
public int totaldurability=1;
/// <summary>
/// Tune multipliers where 1 is neutral; a stored 0 is replaced by 1 on load.
/// </summary>
public float nitroamount=1;
public float camshaftamount=1;
public float wheelamount=1;
public float airamount=1;


/// <summary>
/// Same calculation and display as calculatepowers, but it uses the bought levels and tune fields
/// as they already stand, without reading PlayerPrefs, reloading the tune sliders or clearing the
/// price display.
/// </summary>
public void calculatepowers2(){
			// Each motor and turbo level above 1 adds 5: base 60 with motor 3 and turbo 2 gives 60
			// + 10 + 5 = 75.
			totalspeed = Mathf.RoundToInt (speed + ((boughtmotor - 1) * 5) + ((boughtturbo - 1) * 5));

			totalacc = Mathf.RoundToInt (acc + ((boughtmotor - 1) * 1));

			// Motor and turbo raise wheelie, while chassis and suspension levels lower it.
			totalwheelie = Mathf.RoundToInt (wheelie + ((boughtmotor - 1) * 10) + ((boughtturbo - 1) * 20) - ((boughtchasis - 1) * 20) - ((boughtsuspension - 1) * 10));

			// The top rim adds 40 per level instead of 10, so rim 5 adds 160 while rim 4 adds only
			// 30.
			if (boughtrim == 5) {
				totalgrip = Mathf.RoundToInt (grip - ((boughtmotor - 1) * 10) - ((boughtturbo - 1) * 20) - ((boughtchasis - 1) * 10) + ((boughtsuspension - 1) * 10) + ((boughtrim - 1) * 40));
			} else {
				totalgrip = Mathf.RoundToInt (grip - ((boughtmotor - 1) * 10) - ((boughtturbo - 1) * 20) - ((boughtchasis - 1) * 10) + ((boughtsuspension - 1) * 10) + ((boughtrim - 1) * 10));
			}

			totaldurability = Mathf.RoundToInt (durability - ((boughtmotor - 1) * 5) - ((boughtturbo - 1) * 5) - ((boughtnitro - 1) * 5));
			// Upgrade bonuses must be added after the part formulas and before the tune
			// multipliers, so the tunes scale the full sum.
			countupgrades ();



			//// new tunes

			totalspeed = Mathf.RoundToInt (totalspeed*(1+(camshaftamount*0.3f))*wheelamount*(1+(airamount/10)));
			// Wheel values above 1 cost extra acceleration: acc 52 with wheel 1.5 gives 52 / 2.1 ≈
			// 24.8, rounded to 25; at 1 it stays 52.
			if (wheelamount > 1) {
				totalacc = Mathf.RoundToInt (totalacc * (1 / (wheelamount * 1.4f)));
			} else {
				totalacc = Mathf.RoundToInt (totalacc * (1 / wheelamount));
			}

			if(camshaftamount>1){
				// Camshaft above 1 boosts wheelie and costs durability: camshaft 2 turns wheelie
				// 50 into 120 and durability 100 into round(33.3) = 33.
				totalwheelie = Mathf.RoundToInt (totalwheelie * (camshaftamount*1.2f));
				totaldurability = Mathf.RoundToInt (totaldurability * (1/(camshaftamount*1.5f)));
			}else{
				totalwheelie = Mathf.RoundToInt (totalwheelie * camshaftamount);
				totaldurability = Mathf.RoundToInt (totaldurability * (1/camshaftamount));
			}

			// Grip falls as camshaft or air rises; at 1 and 1 it is unchanged.
			totalgrip = Mathf.RoundToInt (totalgrip * (1 / camshaftamount) * (1 / airamount));


			// Each stat slider receives the integer total; the Slider clamps it to its own min and
			// max.
			GameObject.Find ("scalespeed").GetComponent<Slider> ().value = totalspeed;
			GameObject.Find ("scaleacc").GetComponent<Slider> ().value = totalacc;
			GameObject.Find ("scalewheelie").GetComponent<Slider> ().value = totalwheelie;
			GameObject.Find ("scalegrip").GetComponent<Slider> ().value = totalgrip;
			GameObject.Find ("scaledura").GetComponent<Slider> ().value = totaldurability;


			// Row 0 is rims: all five options are greyed and then the bought level turns green, so
			// exactly one option in the row is highlighted.
			GameObject.Find ("partsmenu").transform.GetChild (0).GetChild (1).GetComponent<Image> ().color = Color.grey;
			GameObject.Find ("partsmenu").transform.GetChild (0).GetChild (2).GetComponent<Image> ().color = Color.grey;
			GameObject.Find ("partsmenu").transform.GetChild (0).GetChild (3).GetComponent<Image> ().color = Color.grey;
			GameObject.Find ("partsmenu").transform.GetChild (0).GetChild (4).GetComponent<Image> ().color = Color.grey;
			GameObject.Find ("partsmenu").transform.GetChild (0).GetChild (5).GetComponent<Image> ().color = Color.grey;

			GameObject.Find ("partsmenu").transform.GetChild (0).GetChild (boughtrim).GetComponent<Image> ().color = Color.green;


			// Row 1 follows the motor level, which is loaded from the exhaust key.
			GameObject.Find ("partsmenu").transform.GetChild (1).GetChild (1).GetComponent<Image> ().color = Color.grey;
			GameObject.Find ("partsmenu").transform.GetChild (1).GetChild (2).GetComponent<Image> ().color = Color.grey;
			GameObject.Find ("partsmenu").transform.GetChild (1).GetChild (3).GetComponent<Image> ().color = Color.grey;
			GameObject.Find ("partsmenu").transform.GetChild (1).GetChild (4).GetComponent<Image> ().color = Color.grey;
			GameObject.Find ("partsmenu").transform.GetChild (1).GetChild (5).GetComponent<Image> ().color = Color.grey;

			GameObject.Find ("partsmenu").transform.GetChild (1).GetChild (boughtmotor).GetComponent<Image> ().color = Color.green;


			// Row 2 follows the chassis level, which is loaded from the brake key.
			GameObject.Find ("partsmenu").transform.GetChild (2).GetChild (1).GetComponent<Image> ().color = Color.grey;
			GameObject.Find ("partsmenu").transform.GetChild (2).GetChild (2).GetComponent<Image> ().color = Color.grey;
			GameObject.Find ("partsmenu").transform.GetChild (2).GetChild (3).GetComponent<Image> ().color = Color.grey;
			GameObject.Find ("partsmenu").transform.GetChild (2).GetChild (4).GetComponent<Image> ().color = Color.grey;
			GameObject.Find ("partsmenu").transform.GetChild (2).GetChild (5).GetComponent<Image> ().color = Color.grey;

			GameObject.Find ("partsmenu").transform.GetChild (2).GetChild (boughtchasis).GetComponent<Image> ().color = Color.green;


			// Row 3 follows the suspension level.
			GameObject.Find ("partsmenu").transform.GetChild (3).GetChild (1).GetComponent<Image> ().color = Color.grey;
			GameObject.Find ("partsmenu").transform.GetChild (3).GetChild (2).GetComponent<Image> ().color = Color.grey;
			GameObject.Find ("partsmenu").transform.GetChild (3).GetChild (3).GetComponent<Image> ().color = Color.grey;
			GameObject.Find ("partsmenu").transform.GetChild (3).GetChild (4).GetComponent<Image> ().color = Color.grey;
			GameObject.Find ("partsmenu").transform.GetChild (3).GetChild (5).GetComponent<Image> ().color = Color.grey;

			GameObject.Find ("partsmenu").transform.GetChild (3).GetChild (boughtsuspension).GetComponent<Image> ().color = Color.green;


			// Row 4 follows the turbo level.
			GameObject.Find ("partsmenu").transform.GetChild (4).GetChild (1).GetComponent<Image> ().color = Color.grey;
			GameObject.Find ("partsmenu").transform.GetChild (4).GetChild (2).GetComponent<Image> ().color = Color.grey;
			GameObject.Find ("partsmenu").transform.GetChild (4).GetChild (3).GetComponent<Image> ().color = Color.grey;
			GameObject.Find ("partsmenu").transform.GetChild (4).GetChild (4).GetComponent<Image> ().color = Color.grey;
			GameObject.Find ("partsmenu").transform.GetChild (4).GetChild (5).GetComponent<Image> ().color = Color.grey;

			GameObject.Find ("partsmenu").transform.GetChild (4).GetChild (boughtturbo).GetComponent<Image> ().color = Color.green;


			// Row 5 follows the nitro level, which affects only durability in the formulas above.
			GameObject.Find ("partsmenu").transform.GetChild (5).GetChild (1).GetComponent<Image> ().color = Color.grey;
			GameObject.Find ("partsmenu").transform.GetChild (5).GetChild (2).GetComponent<Image> ().color = Color.grey;
			GameObject.Find ("partsmenu").transform.GetChild (5).GetChild (3).GetComponent<Image> ().color = Color.grey;
			GameObject.Find ("partsmenu").transform.GetChild (5).GetChild (4).GetComponent<Image> ().color = Color.grey;
			GameObject.Find ("partsmenu").transform.GetChild (5).GetChild (5).GetComponent<Image> ().color = Color.grey;

			GameObject.Find ("partsmenu").transform.GetChild (5).GetChild (boughtnitro).GetComponent<Image> ().color = Color.green;
		}

/// <summary>
/// Stores neutral tunes for this bike and sets the sliders to 1; calculatepowers then reads the
/// stored 1s back and reloads the same slider values.
/// </summary>
public void resettunes(){
	PlayerPrefs.SetFloat (mopo + "nitroamount", 1);
	PlayerPrefs.SetFloat (mopo + "camshaftamount", 1);
	PlayerPrefs.SetFloat (mopo + "wheelamount", 1);
	PlayerPrefs.SetFloat (mopo + "airamount", 1);
	GameObject.Find ("nitroslider").GetComponent<Slider> ().value = 1;
	GameObject.Find ("camshaftslider").GetComponent<Slider> ().value = 1;
	GameObject.Find ("wheelslider").GetComponent<Slider> ().value = 1;
	GameObject.Find ("airslider").GetComponent<Slider> ().value = 1;

	calculatepowers ();
}

	/// <summary>
	/// Stores the current slider positions as this bike's tunes, then recomputes from what was
	/// stored. A slider at exactly 0 is saved as 0 but read back as 1.
	/// </summary>
	public void savetunes(){
		PlayerPrefs.SetFloat (mopo + "nitroamount", GameObject.Find ("nitroslider").GetComponent<Slider> ().value);
		PlayerPrefs.SetFloat (mopo + "camshaftamount", GameObject.Find ("camshaftslider").GetComponent<Slider> ().value);
		PlayerPrefs.SetFloat (mopo + "wheelamount", GameObject.Find ("wheelslider").GetComponent<Slider> ().value);
		PlayerPrefs.SetFloat (mopo + "airamount", GameObject.Find ("airslider").GetComponent<Slider> ().value);

		calculatepowers ();
	}
	/// <summary>
	/// The keys carry no bike number, so only the most recent calculation is kept; run
	/// calculatepowers for the chosen bike first.
	/// </summary>
	public void tallennastatsit(){
		PlayerPrefs.SetInt ("arvospeed", totalspeed);
		PlayerPrefs.SetInt ("arvoacc", totalacc);
		PlayerPrefs.SetInt ("arvowheelie", totalwheelie);
		PlayerPrefs.SetInt ("arvogrip", totalgrip);
		PlayerPrefs.SetInt ("arvodura", totaldurability);
	}

	// The shown bike's bought upgrade levels count as its parts do: each level above the first adds
	// what one level of the matching part adds (motor as the exhaust, turbo as the turbo part,
	// suspension as the suspension part); each rpm level adds 5 to the speed.
	void countupgrades(){
		// Max then minus 1 turns both a missing key (0) and level 1 into zero extra levels, and
		// level 4 into 3; motor 3 with rpm 2 adds 10 + 5 = 15 speed. These keys use the "mopo"
		// prefix, unlike the part keys read in calculatepowers.
		int motor = Mathf.Max (PlayerPrefs.GetInt ("mopo" + mopo + "motor"), 1) - 1;
		int turbo = Mathf.Max (PlayerPrefs.GetInt ("mopo" + mopo + "turbo"), 1) - 1;
		int suspension = Mathf.Max (PlayerPrefs.GetInt ("mopo" + mopo + "suspension"), 1) - 1;
		int rpm = Mathf.Max (PlayerPrefs.GetInt ("mopo" + mopo + "rpm"), 1) - 1;
		totalspeed += motor * 5 + turbo * 5 + rpm * 5;
		totalacc += motor;
		totalwheelie += motor * 10 + turbo * 20 - suspension * 10;
		totalgrip += suspension * 10 - motor * 10 - turbo * 20;
		totaldurability -= motor * 5 + turbo * 5;
	}

	/// <summary>
	/// Loads this bike's part levels and tunes, computes the totals, updates the sliders and part
	/// highlights, and resets the price display on the parts save object.
	/// </summary>
	public void calculatepowers(){

			// Part keys are the bike number plus the part name, e.g. "3rim" for mopo 3; a missing
			// key gives 0, which becomes level 1.
			boughtrim = PlayerPrefs.GetInt (mopo+"rim");
			if (boughtrim == 0) {
				boughtrim = 1;
			}
			// The motor level comes from the exhaust key.
			boughtmotor = PlayerPrefs.GetInt (mopo+"exhaust");
			if (boughtmotor == 0) {
				boughtmotor = 1;
			}
			// The chassis level comes from the brake key.
			boughtchasis = PlayerPrefs.GetInt (mopo+"brake");
			if (boughtchasis == 0) {
				boughtchasis = 1;
			}
			boughtsuspension = PlayerPrefs.GetInt (mopo+"suspension");
			if (boughtsuspension == 0) {
				boughtsuspension = 1;
			}
			boughtturbo = PlayerPrefs.GetInt (mopo+"turbo");
			if (boughtturbo == 0) {
				boughtturbo = 1;
			}
			boughtnitro = PlayerPrefs.GetInt (mopo+"nitro");
			if (boughtnitro == 0) {
				boughtnitro = 1;
			}

			// GetFloat returns 0 for a missing key. Each 0 becomes 1, which also keeps the
			// divisions by these values below away from zero.
			nitroamount = PlayerPrefs.GetFloat (mopo+"nitroamount");
			camshaftamount=PlayerPrefs.GetFloat (mopo+"camshaftamount");
			wheelamount=PlayerPrefs.GetFloat (mopo+"wheelamount");
			airamount=PlayerPrefs.GetFloat (mopo+"airamount");
			if(nitroamount==0){
				nitroamount=1f;
			}
			if(camshaftamount==0){
				camshaftamount=1f;
			}
			if(wheelamount==0){
				wheelamount=1f;
			}
			if(airamount==0){
				airamount=1f;
			}

			//load sliders
			GameObject.Find ("nitroslider").GetComponent<Slider> ().value=nitroamount;
			// The tune sliders are set before the stats are computed, so savetunes later reads
			// back the loaded values.
			GameObject.Find ("camshaftslider").GetComponent<Slider> ().value=camshaftamount;
			GameObject.Find ("wheelslider").GetComponent<Slider> ().value=wheelamount;
			GameObject.Find ("airslider").GetComponent<Slider> ().value=airamount;

			// Base speed plus 5 per motor and turbo level above 1, the same formula
			// calculatepowers2 uses.
			totalspeed=Mathf.RoundToInt(speed + ((boughtmotor-1) * 5) + ((boughtturbo-1) * 5));

			totalacc=Mathf.RoundToInt(acc + ((boughtmotor-1) * 1));

			totalwheelie=Mathf.RoundToInt(wheelie + ((boughtmotor-1) * 10) + ((boughtturbo-1) * 20) - ((boughtchasis-1) * 20) - ((boughtsuspension-1) * 10));

			if (boughtrim == 5) {
				totalgrip = Mathf.RoundToInt (grip - ((boughtmotor - 1) * 10) - ((boughtturbo - 1) * 20) - ((boughtchasis - 1) * 10) + ((boughtsuspension - 1) * 10) + ((boughtrim - 1) * 40));
			} else {
				totalgrip = Mathf.RoundToInt (grip - ((boughtmotor - 1) * 10) - ((boughtturbo - 1) * 20) - ((boughtchasis - 1) * 10) + ((boughtsuspension - 1) * 10) + ((boughtrim - 1) * 10));
			}

			totaldurability=Mathf.RoundToInt(durability - ((boughtmotor-1) * 5) - ((boughtturbo-1) * 5) - ((boughtnitro-1) * 5));
			// Upgrade bonuses are applied between the part formulas and the tune scaling, as in
			// calculatepowers2.
			countupgrades ();



			//// new tunes

			totalspeed=Mathf.RoundToInt(totalspeed*(1+(camshaftamount*0.3f))*wheelamount*(1+(airamount/10)));
			// With every tune at 1, the speed line above is totalspeed × 1.3 × 1 × 1.1, so 75
			// becomes round(107.25) = 107.
			if (wheelamount > 1) {
				totalacc = Mathf.RoundToInt (totalacc * (1 / (wheelamount * 1.4f)));
			} else {
				totalacc = Mathf.RoundToInt (totalacc * (1 / wheelamount));
			}

			// Camshaft at or below 1 scales wheelie by camshaft and divides durability by it;
			// exactly 1 leaves both unchanged.
			if(camshaftamount>1){
				totalwheelie=Mathf.RoundToInt(totalwheelie*(camshaftamount*1.2f));
				totaldurability=Mathf.RoundToInt(totaldurability*(1/(camshaftamount*1.5f)));
			}else{
				totalwheelie=Mathf.RoundToInt(totalwheelie*camshaftamount);
				totaldurability=Mathf.RoundToInt(totaldurability*(1/camshaftamount));
			}

			// Both divisors are at least as large as the replacement value 1 whenever the stored
			// tune was 0 or missing.
			totalgrip=Mathf.RoundToInt(totalgrip*(1/camshaftamount)*(1/airamount));


			// The sliders show the final tuned totals.
			GameObject.Find ("scalespeed").GetComponent<Slider> ().value = totalspeed;
			GameObject.Find ("scaleacc").GetComponent<Slider> ().value = totalacc;
			GameObject.Find ("scalewheelie").GetComponent<Slider> ().value = totalwheelie;
			GameObject.Find ("scalegrip").GetComponent<Slider> ().value = totalgrip;
			GameObject.Find ("scaledura").GetComponent<Slider> ().value = totaldurability;


			// Each row's five options are greyed and the bought one is turned green.
			GameObject.Find ("partsmenu").transform.GetChild (0).GetChild (1).GetComponent<Image> ().color = Color.grey;
			GameObject.Find ("partsmenu").transform.GetChild (0).GetChild (2).GetComponent<Image> ().color = Color.grey;
			GameObject.Find ("partsmenu").transform.GetChild (0).GetChild (3).GetComponent<Image> ().color = Color.grey;
			GameObject.Find ("partsmenu").transform.GetChild (0).GetChild (4).GetComponent<Image> ().color = Color.grey;
			GameObject.Find ("partsmenu").transform.GetChild (0).GetChild (5).GetComponent<Image> ().color = Color.grey;

			GameObject.Find ("partsmenu").transform.GetChild (0).GetChild (boughtrim).GetComponent<Image> ().color = Color.green;


		GameObject.Find ("partsmenu").transform.GetChild (1).GetChild (1).GetComponent<Image> ().color = Color.grey;
		GameObject.Find ("partsmenu").transform.GetChild (1).GetChild (2).GetComponent<Image> ().color = Color.grey;
		GameObject.Find ("partsmenu").transform.GetChild (1).GetChild (3).GetComponent<Image> ().color = Color.grey;
		GameObject.Find ("partsmenu").transform.GetChild (1).GetChild (4).GetComponent<Image> ().color = Color.grey;
		GameObject.Find ("partsmenu").transform.GetChild (1).GetChild (5).GetComponent<Image> ().color = Color.grey;

		GameObject.Find ("partsmenu").transform.GetChild (1).GetChild (boughtmotor).GetComponent<Image> ().color = Color.green;


			GameObject.Find ("partsmenu").transform.GetChild (2).GetChild (1).GetComponent<Image> ().color = Color.grey;
			GameObject.Find ("partsmenu").transform.GetChild (2).GetChild (2).GetComponent<Image> ().color = Color.grey;
			GameObject.Find ("partsmenu").transform.GetChild (2).GetChild (3).GetComponent<Image> ().color = Color.grey;
			GameObject.Find ("partsmenu").transform.GetChild (2).GetChild (4).GetComponent<Image> ().color = Color.grey;
			GameObject.Find ("partsmenu").transform.GetChild (2).GetChild (5).GetComponent<Image> ().color = Color.grey;

			GameObject.Find ("partsmenu").transform.GetChild (2).GetChild (boughtchasis).GetComponent<Image> ().color = Color.green;


			GameObject.Find ("partsmenu").transform.GetChild (3).GetChild (1).GetComponent<Image> ().color = Color.grey;
			GameObject.Find ("partsmenu").transform.GetChild (3).GetChild (2).GetComponent<Image> ().color = Color.grey;
			GameObject.Find ("partsmenu").transform.GetChild (3).GetChild (3).GetComponent<Image> ().color = Color.grey;
			GameObject.Find ("partsmenu").transform.GetChild (3).GetChild (4).GetComponent<Image> ().color = Color.grey;
			GameObject.Find ("partsmenu").transform.GetChild (3).GetChild (5).GetComponent<Image> ().color = Color.grey;

			GameObject.Find ("partsmenu").transform.GetChild (3).GetChild (boughtsuspension).GetComponent<Image> ().color = Color.green;


			GameObject.Find ("partsmenu").transform.GetChild (4).GetChild (1).GetComponent<Image> ().color = Color.grey;
			GameObject.Find ("partsmenu").transform.GetChild (4).GetChild (2).GetComponent<Image> ().color = Color.grey;
			GameObject.Find ("partsmenu").transform.GetChild (4).GetChild (3).GetComponent<Image> ().color = Color.grey;
			GameObject.Find ("partsmenu").transform.GetChild (4).GetChild (4).GetComponent<Image> ().color = Color.grey;
			GameObject.Find ("partsmenu").transform.GetChild (4).GetChild (5).GetComponent<Image> ().color = Color.grey;

			GameObject.Find ("partsmenu").transform.GetChild (4).GetChild (boughtturbo).GetComponent<Image> ().color = Color.green;


			GameObject.Find ("partsmenu").transform.GetChild (5).GetChild (1).GetComponent<Image> ().color = Color.grey;
			GameObject.Find ("partsmenu").transform.GetChild (5).GetChild (2).GetComponent<Image> ().color = Color.grey;
			GameObject.Find ("partsmenu").transform.GetChild (5).GetChild (3).GetComponent<Image> ().color = Color.grey;
			GameObject.Find ("partsmenu").transform.GetChild (5).GetChild (4).GetComponent<Image> ().color = Color.grey;
			GameObject.Find ("partsmenu").transform.GetChild (5).GetChild (5).GetComponent<Image> ().color = Color.grey;

			GameObject.Find ("partsmenu").transform.GetChild (5).GetChild (boughtnitro).GetComponent<Image> ().color = Color.green;

			// Clears the parts save object's pending prices and shows "0" in its second child's
			// text, so a bike change starts with an empty price.
			GameObject.Find ("savepartsbutton").GetComponent<saveparts> ().clearprizes ();
		GameObject.Find ("savepartsbutton").transform.GetChild (1).GetComponent<Text> ().text = "0";
		}


}
