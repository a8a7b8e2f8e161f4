/*
 * Prices the bike currently on show for a sell dialog and, once the player confirms, sells it back
 * into the coin balance. checkprize reads the bike number from the rendertiedot component on the
 * object named mopo33. It adds a fixed base price to a per-level bonus for each paid upgrade flag
 * stored in PlayerPrefs, then writes the prompt text and enables or disables the sell button.
 * sellbike uses the mopo and mopedworth fields that checkprize left behind, so checkprize must run
 * first for the same bike. sellbike credits the coins, refreshes the coin label, clears that
 * bike's upgrade and unlock keys, hides the menu and asks rendercamera to step to the previous
 * bike.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Both public methods take no arguments and return void, so they can be wired straight to UI
/// button events in the Unity editor.
/// </summary>
public class sellmenu : MonoBehaviour
{
	//saada ulos mopon arvo 
	public int mopedworth;
	/// <summary>
	/// Working copy of the saved "coins" balance. sellbike reloads it from PlayerPrefs at the start
	/// of each call, so its value between calls is never read as a source.
	/// </summary>
	public int coins;
	/// <summary>
	/// Bike number captured by checkprize. sellbike builds every PlayerPrefs key it clears from
	/// this value: bike 3, for example, gives "3exhaustpaid2" and "unlocked3".
	/// </summary>
	public int mopo;
	// Start is called before the first frame update
	void Start()
	{
		
	}

	/// <summary>
	/// Refreshes the sell dialog. The price is the bike's base price plus a fixed bonus for each
	/// upgrade level 2 to 5 whose paid flag equals 1, across exhaust, turbo, nitro, rim and brake.
	/// Level 1 flags and suspension flags are not read here. Both the base and the bonus depend on
	/// the bike number, and at most 20 flags contribute.
	/// </summary>
	public void checkprize()
	{
		// Cached in the field so that sellbike later clears the keys of the same bike that was
		// priced here.
		mopo = GameObject.Find("mopo33").GetComponent<rendertiedot>().mopo;

		// Bike 0 cannot be sold. The else branch at the end shows a refusal and disables the
		// button instead of pricing it.
		if(GameObject.Find("mopo33").GetComponent<rendertiedot>().mopo != 0)
		{
			// The button is enabled for any non-zero number, including numbers above 11. Those
			// match no branch below, so mopedworth stays 0 and the prompt text keeps whatever it
			// showed before.
			GameObject.Find("sellnowbutton").GetComponent<Button>().interactable = true;
			// Reset before summing so that repeated calls do not add onto an earlier total.
			mopedworth = 0;

			// Bike 1: base 20000 plus 1000 per paid level. Keys are built by string concatenation,
			// so bike 1, "exhaustpaid" and level 2 give "1exhaustpaid2". PlayerPrefs.GetInt
			// returns 0 for a missing key, so levels never bought add nothing. With all 20 flags
			// set, the price is 20000 + 20 × 1000 = 40000.
			if (mopo == 1)
			{
				mopedworth = mopedworth + 20000;

				//exhaust

				if (PlayerPrefs.GetInt(mopo + "exhaustpaid" + 2) == 1)
				{
					// Each level is tested on its own, so paid levels need not be contiguous. Paid
					// levels 2 and 4 alone add 2 × 1000 here.
					mopedworth = mopedworth + 1000;
				}
				if (PlayerPrefs.GetInt(mopo + "exhaustpaid" + 3) == 1)
				{
					mopedworth = mopedworth + 1000;
				}
				if (PlayerPrefs.GetInt(mopo + "exhaustpaid" + 4) == 1)
				{
					mopedworth = mopedworth + 1000;
				}
				if (PlayerPrefs.GetInt(mopo + "exhaustpaid" + 5) == 1)
				{
					mopedworth = mopedworth + 1000;
				}

				//turbo

				if (PlayerPrefs.GetInt(mopo + "turbopaid" + 2) == 1)
				{
					// The same four-level test repeats for turbo, nitro, rim and brake with the
					// same bonus; only the key text changes.
					mopedworth = mopedworth + 1000;
				}
				if (PlayerPrefs.GetInt(mopo + "turbopaid" + 3) == 1)
				{
					mopedworth = mopedworth + 1000;
				}
				if (PlayerPrefs.GetInt(mopo + "turbopaid" + 4) == 1)
				{
					mopedworth = mopedworth + 1000;
				}
				if (PlayerPrefs.GetInt(mopo + "turbopaid" + 5) == 1)
				{
					mopedworth = mopedworth + 1000;
				}

				//nitro

				if (PlayerPrefs.GetInt(mopo + "nitropaid" + 2) == 1)
				{
					mopedworth = mopedworth + 1000;
				}
				if (PlayerPrefs.GetInt(mopo + "nitropaid" + 3) == 1)
				{
					mopedworth = mopedworth + 1000;
				}
				if (PlayerPrefs.GetInt(mopo + "nitropaid" + 4) == 1)
				{
					mopedworth = mopedworth + 1000;
				}
				if (PlayerPrefs.GetInt(mopo + "nitropaid" + 5) == 1)
				{
					mopedworth = mopedworth + 1000;
				}

				//rim

				if (PlayerPrefs.GetInt(mopo + "rimpaid" + 2) == 1)
				{
					mopedworth = mopedworth + 1000;
				}
				if (PlayerPrefs.GetInt(mopo + "rimpaid" + 3) == 1)
				{
					mopedworth = mopedworth + 1000;
				}
				if (PlayerPrefs.GetInt(mopo + "rimpaid" + 4) == 1)
				{
					mopedworth = mopedworth + 1000;
				}
				if (PlayerPrefs.GetInt(mopo + "rimpaid" + 5) == 1)
				{
					mopedworth = mopedworth + 1000;
				}

				//brake

				if (PlayerPrefs.GetInt(mopo + "brakepaid" + 2) == 1)
				{
					mopedworth = mopedworth + 1000;
				}
				if (PlayerPrefs.GetInt(mopo + "brakepaid" + 3) == 1)
				{
					mopedworth = mopedworth + 1000;
				}
				if (PlayerPrefs.GetInt(mopo + "brakepaid" + 4) == 1)
				{
					mopedworth = mopedworth + 1000;
				}
				if (PlayerPrefs.GetInt(mopo + "brakepaid" + 5) == 1)
				{
					mopedworth = mopedworth + 1000;
				}
			}
			else if (mopo == 2)
			{
				// Bike 2: base 50000 plus 2000 per level, so a fully upgraded bike is worth 50000
				// + 20 × 2000 = 90000.
				mopedworth = mopedworth + 50000;

				//exhaust

				if (PlayerPrefs.GetInt(mopo + "exhaustpaid" + 2) == 1)
				{
					mopedworth = mopedworth + 2000;
				}
				if (PlayerPrefs.GetInt(mopo + "exhaustpaid" + 3) == 1)
				{
					mopedworth = mopedworth + 2000;
				}
				if (PlayerPrefs.GetInt(mopo + "exhaustpaid" + 4) == 1)
				{
					mopedworth = mopedworth + 2000;
				}
				if (PlayerPrefs.GetInt(mopo + "exhaustpaid" + 5) == 1)
				{
					mopedworth = mopedworth + 2000;
				}

				//turbo

				if (PlayerPrefs.GetInt(mopo + "turbopaid" + 2) == 1)
				{
					mopedworth = mopedworth + 2000;
				}
				if (PlayerPrefs.GetInt(mopo + "turbopaid" + 3) == 1)
				{
					mopedworth = mopedworth + 2000;
				}
				if (PlayerPrefs.GetInt(mopo + "turbopaid" + 4) == 1)
				{
					mopedworth = mopedworth + 2000;
				}
				if (PlayerPrefs.GetInt(mopo + "turbopaid" + 5) == 1)
				{
					mopedworth = mopedworth + 2000;
				}

				//nitro

				if (PlayerPrefs.GetInt(mopo + "nitropaid" + 2) == 1)
				{
					mopedworth = mopedworth + 2000;
				}
				if (PlayerPrefs.GetInt(mopo + "nitropaid" + 3) == 1)
				{
					mopedworth = mopedworth + 2000;
				}
				if (PlayerPrefs.GetInt(mopo + "nitropaid" + 4) == 1)
				{
					mopedworth = mopedworth + 2000;
				}
				if (PlayerPrefs.GetInt(mopo + "nitropaid" + 5) == 1)
				{
					mopedworth = mopedworth + 2000;
				}

				//rim

				if (PlayerPrefs.GetInt(mopo + "rimpaid" + 2) == 1)
				{
					mopedworth = mopedworth + 2000;
				}
				if (PlayerPrefs.GetInt(mopo + "rimpaid" + 3) == 1)
				{
					mopedworth = mopedworth + 2000;
				}
				if (PlayerPrefs.GetInt(mopo + "rimpaid" + 4) == 1)
				{
					mopedworth = mopedworth + 2000;
				}
				if (PlayerPrefs.GetInt(mopo + "rimpaid" + 5) == 1)
				{
					mopedworth = mopedworth + 2000;
				}

				//brake

				if (PlayerPrefs.GetInt(mopo + "brakepaid" + 2) == 1)
				{
					mopedworth = mopedworth + 2000;
				}
				if (PlayerPrefs.GetInt(mopo + "brakepaid" + 3) == 1)
				{
					mopedworth = mopedworth + 2000;
				}
				if (PlayerPrefs.GetInt(mopo + "brakepaid" + 4) == 1)
				{
					mopedworth = mopedworth + 2000;
				}
				if (PlayerPrefs.GetInt(mopo + "brakepaid" + 5) == 1)
				{
					mopedworth = mopedworth + 2000;
				}
			}
			else if (mopo == 3)
			{
				// Bike 3 shares bike 2's base of 50000 but pays 3000 per level, so a fully
				// upgraded bike 3 is worth 50000 + 60000 = 110000.
				mopedworth = mopedworth + 50000;

				//exhaust

				if (PlayerPrefs.GetInt(mopo + "exhaustpaid" + 2) == 1)
				{
					mopedworth = mopedworth + 3000;
				}
				if (PlayerPrefs.GetInt(mopo + "exhaustpaid" + 3) == 1)
				{
					mopedworth = mopedworth + 3000;
				}
				if (PlayerPrefs.GetInt(mopo + "exhaustpaid" + 4) == 1)
				{
					mopedworth = mopedworth + 3000;
				}
				if (PlayerPrefs.GetInt(mopo + "exhaustpaid" + 5) == 1)
				{
					mopedworth = mopedworth + 3000;
				}

				//turbo

				if (PlayerPrefs.GetInt(mopo + "turbopaid" + 2) == 1)
				{
					mopedworth = mopedworth + 3000;
				}
				if (PlayerPrefs.GetInt(mopo + "turbopaid" + 3) == 1)
				{
					mopedworth = mopedworth + 3000;
				}
				if (PlayerPrefs.GetInt(mopo + "turbopaid" + 4) == 1)
				{
					mopedworth = mopedworth + 3000;
				}
				if (PlayerPrefs.GetInt(mopo + "turbopaid" + 5) == 1)
				{
					mopedworth = mopedworth + 3000;
				}

				//nitro

				if (PlayerPrefs.GetInt(mopo + "nitropaid" + 2) == 1)
				{
					mopedworth = mopedworth + 3000;
				}
				if (PlayerPrefs.GetInt(mopo + "nitropaid" + 3) == 1)
				{
					mopedworth = mopedworth + 3000;
				}
				if (PlayerPrefs.GetInt(mopo + "nitropaid" + 4) == 1)
				{
					mopedworth = mopedworth + 3000;
				}
				if (PlayerPrefs.GetInt(mopo + "nitropaid" + 5) == 1)
				{
					mopedworth = mopedworth + 3000;
				}

				//rim

				if (PlayerPrefs.GetInt(mopo + "rimpaid" + 2) == 1)
				{
					mopedworth = mopedworth + 3000;
				}
				if (PlayerPrefs.GetInt(mopo + "rimpaid" + 3) == 1)
				{
					mopedworth = mopedworth + 3000;
				}
				if (PlayerPrefs.GetInt(mopo + "rimpaid" + 4) == 1)
				{
					mopedworth = mopedworth + 3000;
				}
				if (PlayerPrefs.GetInt(mopo + "rimpaid" + 5) == 1)
				{
					mopedworth = mopedworth + 3000;
				}

				//brake

				if (PlayerPrefs.GetInt(mopo + "brakepaid" + 2) == 1)
				{
					mopedworth = mopedworth + 3000;
				}
				if (PlayerPrefs.GetInt(mopo + "brakepaid" + 3) == 1)
				{
					mopedworth = mopedworth + 3000;
				}
				if (PlayerPrefs.GetInt(mopo + "brakepaid" + 4) == 1)
				{
					mopedworth = mopedworth + 3000;
				}
				if (PlayerPrefs.GetInt(mopo + "brakepaid" + 5) == 1)
				{
					mopedworth = mopedworth + 3000;
				}
			}
			else if (mopo == 4)
			{
				// Bike 4: base 100000 plus 5000 per level, up to 100000 + 100000 = 200000.
				mopedworth = mopedworth + 100000;

				//exhaust

				if (PlayerPrefs.GetInt(mopo + "exhaustpaid" + 2) == 1)
				{
					mopedworth = mopedworth + 5000;
				}
				if (PlayerPrefs.GetInt(mopo + "exhaustpaid" + 3) == 1)
				{
					mopedworth = mopedworth + 5000;
				}
				if (PlayerPrefs.GetInt(mopo + "exhaustpaid" + 4) == 1)
				{
					mopedworth = mopedworth + 5000;
				}
				if (PlayerPrefs.GetInt(mopo + "exhaustpaid" + 5) == 1)
				{
					mopedworth = mopedworth + 5000;
				}

				//turbo

				if (PlayerPrefs.GetInt(mopo + "turbopaid" + 2) == 1)
				{
					mopedworth = mopedworth + 5000;
				}
				if (PlayerPrefs.GetInt(mopo + "turbopaid" + 3) == 1)
				{
					mopedworth = mopedworth + 5000;
				}
				if (PlayerPrefs.GetInt(mopo + "turbopaid" + 4) == 1)
				{
					mopedworth = mopedworth + 5000;
				}
				if (PlayerPrefs.GetInt(mopo + "turbopaid" + 5) == 1)
				{
					mopedworth = mopedworth + 5000;
				}

				//nitro

				if (PlayerPrefs.GetInt(mopo + "nitropaid" + 2) == 1)
				{
					mopedworth = mopedworth + 5000;
				}
				if (PlayerPrefs.GetInt(mopo + "nitropaid" + 3) == 1)
				{
					mopedworth = mopedworth + 5000;
				}
				if (PlayerPrefs.GetInt(mopo + "nitropaid" + 4) == 1)
				{
					mopedworth = mopedworth + 5000;
				}
				if (PlayerPrefs.GetInt(mopo + "nitropaid" + 5) == 1)
				{
					mopedworth = mopedworth + 5000;
				}

				//rim

				if (PlayerPrefs.GetInt(mopo + "rimpaid" + 2) == 1)
				{
					mopedworth = mopedworth + 5000;
				}
				if (PlayerPrefs.GetInt(mopo + "rimpaid" + 3) == 1)
				{
					mopedworth = mopedworth + 5000;
				}
				if (PlayerPrefs.GetInt(mopo + "rimpaid" + 4) == 1)
				{
					mopedworth = mopedworth + 5000;
				}
				if (PlayerPrefs.GetInt(mopo + "rimpaid" + 5) == 1)
				{
					mopedworth = mopedworth + 5000;
				}

				//brake

				if (PlayerPrefs.GetInt(mopo + "brakepaid" + 2) == 1)
				{
					mopedworth = mopedworth + 5000;
				}
				if (PlayerPrefs.GetInt(mopo + "brakepaid" + 3) == 1)
				{
					mopedworth = mopedworth + 5000;
				}
				if (PlayerPrefs.GetInt(mopo + "brakepaid" + 4) == 1)
				{
					mopedworth = mopedworth + 5000;
				}
				if (PlayerPrefs.GetInt(mopo + "brakepaid" + 5) == 1)
				{
					mopedworth = mopedworth + 5000;
				}
			}
			else if (mopo == 5)
			{
				// Bike 5 uses bike 4's 5000 bonus on a 150000 base, so it reaches at most 250000.
				mopedworth = mopedworth + 150000;

				//exhaust

				if (PlayerPrefs.GetInt(mopo + "exhaustpaid" + 2) == 1)
				{
					mopedworth = mopedworth + 5000;
				}
				if (PlayerPrefs.GetInt(mopo + "exhaustpaid" + 3) == 1)
				{
					mopedworth = mopedworth + 5000;
				}
				if (PlayerPrefs.GetInt(mopo + "exhaustpaid" + 4) == 1)
				{
					mopedworth = mopedworth + 5000;
				}
				if (PlayerPrefs.GetInt(mopo + "exhaustpaid" + 5) == 1)
				{
					mopedworth = mopedworth + 5000;
				}

				//turbo

				if (PlayerPrefs.GetInt(mopo + "turbopaid" + 2) == 1)
				{
					mopedworth = mopedworth + 5000;
				}
				if (PlayerPrefs.GetInt(mopo + "turbopaid" + 3) == 1)
				{
					mopedworth = mopedworth + 5000;
				}
				if (PlayerPrefs.GetInt(mopo + "turbopaid" + 4) == 1)
				{
					mopedworth = mopedworth + 5000;
				}
				if (PlayerPrefs.GetInt(mopo + "turbopaid" + 5) == 1)
				{
					mopedworth = mopedworth + 5000;
				}

				//nitro

				if (PlayerPrefs.GetInt(mopo + "nitropaid" + 2) == 1)
				{
					mopedworth = mopedworth + 5000;
				}
				if (PlayerPrefs.GetInt(mopo + "nitropaid" + 3) == 1)
				{
					mopedworth = mopedworth + 5000;
				}
				if (PlayerPrefs.GetInt(mopo + "nitropaid" + 4) == 1)
				{
					mopedworth = mopedworth + 5000;
				}
				if (PlayerPrefs.GetInt(mopo + "nitropaid" + 5) == 1)
				{
					mopedworth = mopedworth + 5000;
				}

				//rim

				if (PlayerPrefs.GetInt(mopo + "rimpaid" + 2) == 1)
				{
					mopedworth = mopedworth + 5000;
				}
				if (PlayerPrefs.GetInt(mopo + "rimpaid" + 3) == 1)
				{
					mopedworth = mopedworth + 5000;
				}
				if (PlayerPrefs.GetInt(mopo + "rimpaid" + 4) == 1)
				{
					mopedworth = mopedworth + 5000;
				}
				if (PlayerPrefs.GetInt(mopo + "rimpaid" + 5) == 1)
				{
					mopedworth = mopedworth + 5000;
				}

				//brake

				if (PlayerPrefs.GetInt(mopo + "brakepaid" + 2) == 1)
				{
					mopedworth = mopedworth + 5000;
				}
				if (PlayerPrefs.GetInt(mopo + "brakepaid" + 3) == 1)
				{
					mopedworth = mopedworth + 5000;
				}
				if (PlayerPrefs.GetInt(mopo + "brakepaid" + 4) == 1)
				{
					mopedworth = mopedworth + 5000;
				}
				if (PlayerPrefs.GetInt(mopo + "brakepaid" + 5) == 1)
				{
					mopedworth = mopedworth + 5000;
				}
			}
			else if (mopo == 6)
			{
				// Bike 6: base 250000 plus 8000 per level, up to 250000 + 160000 = 410000.
				mopedworth = mopedworth + 250000;

				//exhaust

				if (PlayerPrefs.GetInt(mopo + "exhaustpaid" + 2) == 1)
				{
					mopedworth = mopedworth + 8000;
				}
				if (PlayerPrefs.GetInt(mopo + "exhaustpaid" + 3) == 1)
				{
					mopedworth = mopedworth + 8000;
				}
				if (PlayerPrefs.GetInt(mopo + "exhaustpaid" + 4) == 1)
				{
					mopedworth = mopedworth + 8000;
				}
				if (PlayerPrefs.GetInt(mopo + "exhaustpaid" + 5) == 1)
				{
					mopedworth = mopedworth + 8000;
				}

				//turbo

				if (PlayerPrefs.GetInt(mopo + "turbopaid" + 2) == 1)
				{
					mopedworth = mopedworth + 8000;
				}
				if (PlayerPrefs.GetInt(mopo + "turbopaid" + 3) == 1)
				{
					mopedworth = mopedworth + 8000;
				}
				if (PlayerPrefs.GetInt(mopo + "turbopaid" + 4) == 1)
				{
					mopedworth = mopedworth + 8000;
				}
				if (PlayerPrefs.GetInt(mopo + "turbopaid" + 5) == 1)
				{
					mopedworth = mopedworth + 8000;
				}

				//nitro

				if (PlayerPrefs.GetInt(mopo + "nitropaid" + 2) == 1)
				{
					mopedworth = mopedworth + 8000;
				}
				if (PlayerPrefs.GetInt(mopo + "nitropaid" + 3) == 1)
				{
					mopedworth = mopedworth + 8000;
				}
				if (PlayerPrefs.GetInt(mopo + "nitropaid" + 4) == 1)
				{
					mopedworth = mopedworth + 8000;
				}
				if (PlayerPrefs.GetInt(mopo + "nitropaid" + 5) == 1)
				{
					mopedworth = mopedworth + 8000;
				}

				//rim

				if (PlayerPrefs.GetInt(mopo + "rimpaid" + 2) == 1)
				{
					mopedworth = mopedworth + 8000;
				}
				if (PlayerPrefs.GetInt(mopo + "rimpaid" + 3) == 1)
				{
					mopedworth = mopedworth + 8000;
				}
				if (PlayerPrefs.GetInt(mopo + "rimpaid" + 4) == 1)
				{
					mopedworth = mopedworth + 8000;
				}
				if (PlayerPrefs.GetInt(mopo + "rimpaid" + 5) == 1)
				{
					mopedworth = mopedworth + 8000;
				}

				//brake

				if (PlayerPrefs.GetInt(mopo + "brakepaid" + 2) == 1)
				{
					mopedworth = mopedworth + 8000;
				}
				if (PlayerPrefs.GetInt(mopo + "brakepaid" + 3) == 1)
				{
					mopedworth = mopedworth + 8000;
				}
				if (PlayerPrefs.GetInt(mopo + "brakepaid" + 4) == 1)
				{
					mopedworth = mopedworth + 8000;
				}
				if (PlayerPrefs.GetInt(mopo + "brakepaid" + 5) == 1)
				{
					mopedworth = mopedworth + 8000;
				}
			}
			else if (mopo == 7)
			{
				// Bike 7 repeats bike 6's figures exactly, so the two price the same for the same
				// set of paid flags.
				mopedworth = mopedworth + 250000;

				//exhaust

				if (PlayerPrefs.GetInt(mopo + "exhaustpaid" + 2) == 1)
				{
					mopedworth = mopedworth + 8000;
				}
				if (PlayerPrefs.GetInt(mopo + "exhaustpaid" + 3) == 1)
				{
					mopedworth = mopedworth + 8000;
				}
				if (PlayerPrefs.GetInt(mopo + "exhaustpaid" + 4) == 1)
				{
					mopedworth = mopedworth + 8000;
				}
				if (PlayerPrefs.GetInt(mopo + "exhaustpaid" + 5) == 1)
				{
					mopedworth = mopedworth + 8000;
				}

				//turbo

				if (PlayerPrefs.GetInt(mopo + "turbopaid" + 2) == 1)
				{
					mopedworth = mopedworth + 8000;
				}
				if (PlayerPrefs.GetInt(mopo + "turbopaid" + 3) == 1)
				{
					mopedworth = mopedworth + 8000;
				}
				if (PlayerPrefs.GetInt(mopo + "turbopaid" + 4) == 1)
				{
					mopedworth = mopedworth + 8000;
				}
				if (PlayerPrefs.GetInt(mopo + "turbopaid" + 5) == 1)
				{
					mopedworth = mopedworth + 8000;
				}

				//nitro

				if (PlayerPrefs.GetInt(mopo + "nitropaid" + 2) == 1)
				{
					mopedworth = mopedworth + 8000;
				}
				if (PlayerPrefs.GetInt(mopo + "nitropaid" + 3) == 1)
				{
					mopedworth = mopedworth + 8000;
				}
				if (PlayerPrefs.GetInt(mopo + "nitropaid" + 4) == 1)
				{
					mopedworth = mopedworth + 8000;
				}
				if (PlayerPrefs.GetInt(mopo + "nitropaid" + 5) == 1)
				{
					mopedworth = mopedworth + 8000;
				}

				//rim

				if (PlayerPrefs.GetInt(mopo + "rimpaid" + 2) == 1)
				{
					mopedworth = mopedworth + 8000;
				}
				if (PlayerPrefs.GetInt(mopo + "rimpaid" + 3) == 1)
				{
					mopedworth = mopedworth + 8000;
				}
				if (PlayerPrefs.GetInt(mopo + "rimpaid" + 4) == 1)
				{
					mopedworth = mopedworth + 8000;
				}
				if (PlayerPrefs.GetInt(mopo + "rimpaid" + 5) == 1)
				{
					mopedworth = mopedworth + 8000;
				}

				//brake

				if (PlayerPrefs.GetInt(mopo + "brakepaid" + 2) == 1)
				{
					mopedworth = mopedworth + 8000;
				}
				if (PlayerPrefs.GetInt(mopo + "brakepaid" + 3) == 1)
				{
					mopedworth = mopedworth + 8000;
				}
				if (PlayerPrefs.GetInt(mopo + "brakepaid" + 4) == 1)
				{
					mopedworth = mopedworth + 8000;
				}
				if (PlayerPrefs.GetInt(mopo + "brakepaid" + 5) == 1)
				{
					mopedworth = mopedworth + 8000;
				}
			}
			else if (mopo == 8)
			{
				// Bike 8: base 500000 plus 10000 per level, up to 700000.
				mopedworth = mopedworth + 500000;

				//exhaust

				if (PlayerPrefs.GetInt(mopo + "exhaustpaid" + 2) == 1)
				{
					mopedworth = mopedworth + 10000;
				}
				if (PlayerPrefs.GetInt(mopo + "exhaustpaid" + 3) == 1)
				{
					mopedworth = mopedworth + 10000;
				}
				if (PlayerPrefs.GetInt(mopo + "exhaustpaid" + 4) == 1)
				{
					mopedworth = mopedworth + 10000;
				}
				if (PlayerPrefs.GetInt(mopo + "exhaustpaid" + 5) == 1)
				{
					mopedworth = mopedworth + 10000;
				}

				//turbo

				if (PlayerPrefs.GetInt(mopo + "turbopaid" + 2) == 1)
				{
					mopedworth = mopedworth + 10000;
				}
				if (PlayerPrefs.GetInt(mopo + "turbopaid" + 3) == 1)
				{
					mopedworth = mopedworth + 10000;
				}
				if (PlayerPrefs.GetInt(mopo + "turbopaid" + 4) == 1)
				{
					mopedworth = mopedworth + 10000;
				}
				if (PlayerPrefs.GetInt(mopo + "turbopaid" + 5) == 1)
				{
					mopedworth = mopedworth + 10000;
				}

				//nitro

				if (PlayerPrefs.GetInt(mopo + "nitropaid" + 2) == 1)
				{
					mopedworth = mopedworth + 10000;
				}
				if (PlayerPrefs.GetInt(mopo + "nitropaid" + 3) == 1)
				{
					mopedworth = mopedworth + 10000;
				}
				if (PlayerPrefs.GetInt(mopo + "nitropaid" + 4) == 1)
				{
					mopedworth = mopedworth + 10000;
				}
				if (PlayerPrefs.GetInt(mopo + "nitropaid" + 5) == 1)
				{
					mopedworth = mopedworth + 10000;
				}

				//rim

				if (PlayerPrefs.GetInt(mopo + "rimpaid" + 2) == 1)
				{
					mopedworth = mopedworth + 10000;
				}
				if (PlayerPrefs.GetInt(mopo + "rimpaid" + 3) == 1)
				{
					mopedworth = mopedworth + 10000;
				}
				if (PlayerPrefs.GetInt(mopo + "rimpaid" + 4) == 1)
				{
					mopedworth = mopedworth + 10000;
				}
				if (PlayerPrefs.GetInt(mopo + "rimpaid" + 5) == 1)
				{
					mopedworth = mopedworth + 10000;
				}

				//brake

				if (PlayerPrefs.GetInt(mopo + "brakepaid" + 2) == 1)
				{
					mopedworth = mopedworth + 10000;
				}
				if (PlayerPrefs.GetInt(mopo + "brakepaid" + 3) == 1)
				{
					mopedworth = mopedworth + 10000;
				}
				if (PlayerPrefs.GetInt(mopo + "brakepaid" + 4) == 1)
				{
					mopedworth = mopedworth + 10000;
				}
				if (PlayerPrefs.GetInt(mopo + "brakepaid" + 5) == 1)
				{
					mopedworth = mopedworth + 10000;
				}
			}
			else if (mopo == 9)
			{
				// Bike 9: base 2500000 plus 20000 per level, up to 2500000 + 400000 = 2900000.
				mopedworth = mopedworth + 2500000;

				//exhaust

				if (PlayerPrefs.GetInt(mopo + "exhaustpaid" + 2) == 1)
				{
					mopedworth = mopedworth + 20000;
				}
				if (PlayerPrefs.GetInt(mopo + "exhaustpaid" + 3) == 1)
				{
					mopedworth = mopedworth + 20000;
				}
				if (PlayerPrefs.GetInt(mopo + "exhaustpaid" + 4) == 1)
				{
					mopedworth = mopedworth + 20000;
				}
				if (PlayerPrefs.GetInt(mopo + "exhaustpaid" + 5) == 1)
				{
					mopedworth = mopedworth + 20000;
				}

				//turbo

				if (PlayerPrefs.GetInt(mopo + "turbopaid" + 2) == 1)
				{
					mopedworth = mopedworth + 20000;
				}
				if (PlayerPrefs.GetInt(mopo + "turbopaid" + 3) == 1)
				{
					mopedworth = mopedworth + 20000;
				}
				if (PlayerPrefs.GetInt(mopo + "turbopaid" + 4) == 1)
				{
					mopedworth = mopedworth + 20000;
				}
				if (PlayerPrefs.GetInt(mopo + "turbopaid" + 5) == 1)
				{
					mopedworth = mopedworth + 20000;
				}

				//nitro

				if (PlayerPrefs.GetInt(mopo + "nitropaid" + 2) == 1)
				{
					mopedworth = mopedworth + 20000;
				}
				if (PlayerPrefs.GetInt(mopo + "nitropaid" + 3) == 1)
				{
					mopedworth = mopedworth + 20000;
				}
				if (PlayerPrefs.GetInt(mopo + "nitropaid" + 4) == 1)
				{
					mopedworth = mopedworth + 20000;
				}
				if (PlayerPrefs.GetInt(mopo + "nitropaid" + 5) == 1)
				{
					mopedworth = mopedworth + 20000;
				}

				//rim

				if (PlayerPrefs.GetInt(mopo + "rimpaid" + 2) == 1)
				{
					mopedworth = mopedworth + 20000;
				}
				if (PlayerPrefs.GetInt(mopo + "rimpaid" + 3) == 1)
				{
					mopedworth = mopedworth + 20000;
				}
				if (PlayerPrefs.GetInt(mopo + "rimpaid" + 4) == 1)
				{
					mopedworth = mopedworth + 20000;
				}
				if (PlayerPrefs.GetInt(mopo + "rimpaid" + 5) == 1)
				{
					mopedworth = mopedworth + 20000;
				}

				//brake

				if (PlayerPrefs.GetInt(mopo + "brakepaid" + 2) == 1)
				{
					mopedworth = mopedworth + 20000;
				}
				if (PlayerPrefs.GetInt(mopo + "brakepaid" + 3) == 1)
				{
					mopedworth = mopedworth + 20000;
				}
				if (PlayerPrefs.GetInt(mopo + "brakepaid" + 4) == 1)
				{
					mopedworth = mopedworth + 20000;
				}
				if (PlayerPrefs.GetInt(mopo + "brakepaid" + 5) == 1)
				{
					mopedworth = mopedworth + 20000;
				}
			}
			else if (mopo == 10)
			{
				// Bike 10: base 5000000 plus 25000 per level, up to 5500000.
				mopedworth = mopedworth + 5000000;

				//exhaust

				if (PlayerPrefs.GetInt(mopo + "exhaustpaid" + 2) == 1)
				{
					mopedworth = mopedworth + 25000;
				}
				if (PlayerPrefs.GetInt(mopo + "exhaustpaid" + 3) == 1)
				{
					mopedworth = mopedworth + 25000;
				}
				if (PlayerPrefs.GetInt(mopo + "exhaustpaid" + 4) == 1)
				{
					mopedworth = mopedworth + 25000;
				}
				if (PlayerPrefs.GetInt(mopo + "exhaustpaid" + 5) == 1)
				{
					mopedworth = mopedworth + 25000;
				}

				//turbo

				if (PlayerPrefs.GetInt(mopo + "turbopaid" + 2) == 1)
				{
					mopedworth = mopedworth + 25000;
				}
				if (PlayerPrefs.GetInt(mopo + "turbopaid" + 3) == 1)
				{
					mopedworth = mopedworth + 25000;
				}
				if (PlayerPrefs.GetInt(mopo + "turbopaid" + 4) == 1)
				{
					mopedworth = mopedworth + 25000;
				}
				if (PlayerPrefs.GetInt(mopo + "turbopaid" + 5) == 1)
				{
					mopedworth = mopedworth + 25000;
				}

				//nitro

				if (PlayerPrefs.GetInt(mopo + "nitropaid" + 2) == 1)
				{
					mopedworth = mopedworth + 25000;
				}
				if (PlayerPrefs.GetInt(mopo + "nitropaid" + 3) == 1)
				{
					mopedworth = mopedworth + 25000;
				}
				if (PlayerPrefs.GetInt(mopo + "nitropaid" + 4) == 1)
				{
					mopedworth = mopedworth + 25000;
				}
				if (PlayerPrefs.GetInt(mopo + "nitropaid" + 5) == 1)
				{
					mopedworth = mopedworth + 25000;
				}

				//rim

				if (PlayerPrefs.GetInt(mopo + "rimpaid" + 2) == 1)
				{
					mopedworth = mopedworth + 25000;
				}
				if (PlayerPrefs.GetInt(mopo + "rimpaid" + 3) == 1)
				{
					mopedworth = mopedworth + 25000;
				}
				if (PlayerPrefs.GetInt(mopo + "rimpaid" + 4) == 1)
				{
					mopedworth = mopedworth + 25000;
				}
				if (PlayerPrefs.GetInt(mopo + "rimpaid" + 5) == 1)
				{
					mopedworth = mopedworth + 25000;
				}

				//brake

				if (PlayerPrefs.GetInt(mopo + "brakepaid" + 2) == 1)
				{
					mopedworth = mopedworth + 25000;
				}
				if (PlayerPrefs.GetInt(mopo + "brakepaid" + 3) == 1)
				{
					mopedworth = mopedworth + 25000;
				}
				if (PlayerPrefs.GetInt(mopo + "brakepaid" + 4) == 1)
				{
					mopedworth = mopedworth + 25000;
				}
				if (PlayerPrefs.GetInt(mopo + "brakepaid" + 5) == 1)
				{
					mopedworth = mopedworth + 25000;
				}
			}
			else if (mopo == 11)
			{
				// Bike 11: base 25000000 plus the same 25000 bonus as bike 10, up to 25500000.
				// That is the largest value any branch produces, and it fits well within int.
				mopedworth = mopedworth + 25000000;

				//exhaust

				if (PlayerPrefs.GetInt(mopo + "exhaustpaid" + 2) == 1)
				{
					mopedworth = mopedworth + 25000;
				}
				if (PlayerPrefs.GetInt(mopo + "exhaustpaid" + 3) == 1)
				{
					mopedworth = mopedworth + 25000;
				}
				if (PlayerPrefs.GetInt(mopo + "exhaustpaid" + 4) == 1)
				{
					mopedworth = mopedworth + 25000;
				}
				if (PlayerPrefs.GetInt(mopo + "exhaustpaid" + 5) == 1)
				{
					mopedworth = mopedworth + 25000;
				}

				//turbo

				if (PlayerPrefs.GetInt(mopo + "turbopaid" + 2) == 1)
				{
					mopedworth = mopedworth + 25000;
				}
				if (PlayerPrefs.GetInt(mopo + "turbopaid" + 3) == 1)
				{
					mopedworth = mopedworth + 25000;
				}
				if (PlayerPrefs.GetInt(mopo + "turbopaid" + 4) == 1)
				{
					mopedworth = mopedworth + 25000;
				}
				if (PlayerPrefs.GetInt(mopo + "turbopaid" + 5) == 1)
				{
					mopedworth = mopedworth + 25000;
				}

				//nitro

				if (PlayerPrefs.GetInt(mopo + "nitropaid" + 2) == 1)
				{
					mopedworth = mopedworth + 25000;
				}
				if (PlayerPrefs.GetInt(mopo + "nitropaid" + 3) == 1)
				{
					mopedworth = mopedworth + 25000;
				}
				if (PlayerPrefs.GetInt(mopo + "nitropaid" + 4) == 1)
				{
					mopedworth = mopedworth + 25000;
				}
				if (PlayerPrefs.GetInt(mopo + "nitropaid" + 5) == 1)
				{
					mopedworth = mopedworth + 25000;
				}

				//rim

				if (PlayerPrefs.GetInt(mopo + "rimpaid" + 2) == 1)
				{
					mopedworth = mopedworth + 25000;
				}
				if (PlayerPrefs.GetInt(mopo + "rimpaid" + 3) == 1)
				{
					mopedworth = mopedworth + 25000;
				}
				if (PlayerPrefs.GetInt(mopo + "rimpaid" + 4) == 1)
				{
					mopedworth = mopedworth + 25000;
				}
				if (PlayerPrefs.GetInt(mopo + "rimpaid" + 5) == 1)
				{
					mopedworth = mopedworth + 25000;
				}

				//brake

				if (PlayerPrefs.GetInt(mopo + "brakepaid" + 2) == 1)
				{
					mopedworth = mopedworth + 25000;
				}
				if (PlayerPrefs.GetInt(mopo + "brakepaid" + 3) == 1)
				{
					mopedworth = mopedworth + 25000;
				}
				if (PlayerPrefs.GetInt(mopo + "brakepaid" + 4) == 1)
				{
					mopedworth = mopedworth + 25000;
				}
				if (PlayerPrefs.GetInt(mopo + "brakepaid" + 5) == 1)
				{
					mopedworth = mopedworth + 25000;
				}
			}

			// The label is picked by a second chain on the same bike number, which reads the
			// component again rather than the cached field. The text is "Sell your", the bike's
			// display name and "For <price> ?" on three lines. The price is printed without the
			// digit grouping that sellbike applies to the coin label.
			if (GameObject.Find("mopo33").GetComponent<rendertiedot>().mopo == 1)
			{
				GameObject.Find("sellprizeinfo").GetComponent<Text>().text = "Sell your" + "\n" + "Big Moped" + "\n" + "For " + mopedworth + " ?";
			}

			else if (GameObject.Find("mopo33").GetComponent<rendertiedot>().mopo == 2)
			{
				GameObject.Find("sellprizeinfo").GetComponent<Text>().text = "Sell your" + "\n" + "Street Bike 125cc" + "\n" + "For " + mopedworth + " ?";
			}

			else if (GameObject.Find("mopo33").GetComponent<rendertiedot>().mopo == 3)
			{
				GameObject.Find("sellprizeinfo").GetComponent<Text>().text = "Sell your" + "\n" + "Cross" + "\n" + "For " + mopedworth + " ?";
			}

			else if (GameObject.Find("mopo33").GetComponent<rendertiedot>().mopo == 4)
			{
				GameObject.Find("sellprizeinfo").GetComponent<Text>().text = "Sell your" + "\n" + "Street Bike 600cc" + "\n" + "For " + mopedworth + " ?";
			}

			else if (GameObject.Find("mopo33").GetComponent<rendertiedot>().mopo == 5)
			{
				GameObject.Find("sellprizeinfo").GetComponent<Text>().text = "Sell your" + "\n" + "Fighter 750cc" + "\n" + "For " + mopedworth + " ?";
			}

			else if (GameObject.Find("mopo33").GetComponent<rendertiedot>().mopo == 6)
			{
				GameObject.Find("sellprizeinfo").GetComponent<Text>().text = "Sell your" + "\n" + "Super Bike 1000cc" + "\n" + "For " + mopedworth + " ?";
			}

			else if (GameObject.Find("mopo33").GetComponent<rendertiedot>().mopo == 7)
			{
				GameObject.Find("sellprizeinfo").GetComponent<Text>().text = "Sell your" + "\n" + "Harley" + "\n" + "For " + mopedworth + " ?";
			}
			else if (GameObject.Find("mopo33").GetComponent<rendertiedot>().mopo == 8)
			{
				GameObject.Find("sellprizeinfo").GetComponent<Text>().text = "Sell your" + "\n" + "Street Bike 1300cc" + "\n" + "For " + mopedworth + " ?";
			}

			else if (GameObject.Find("mopo33").GetComponent<rendertiedot>().mopo == 9)
			{
				GameObject.Find("sellprizeinfo").GetComponent<Text>().text = "Sell your" + "\n" + "Turbine Bike" + "\n" + "For " + mopedworth + " ?";
			}
			else if (GameObject.Find("mopo33").GetComponent<rendertiedot>().mopo == 10)
			{
				GameObject.Find("sellprizeinfo").GetComponent<Text>().text = "Sell your" + "\n" + "Drag Bike" + "\n" + "For " + mopedworth + " ?";
			}

			else if (GameObject.Find("mopo33").GetComponent<rendertiedot>().mopo == 11)
			{
				GameObject.Find("sellprizeinfo").GetComponent<Text>().text = "Sell your" + "\n" + "Drag Bike V2" + "\n" + "For " + mopedworth + " ?";
			}
		}
        else
        {
			// Shown for bike 0 together with a disabled button, so sellbike cannot be triggered
			// from this dialog for that bike.
			GameObject.Find("sellprizeinfo").GetComponent<Text>().text = "Cant sell" + "\n" + "first moped";
			GameObject.Find("sellnowbutton").GetComponent<Button>().interactable = false;
		}

	}

	/// <summary>
	/// Meant to run after checkprize for the same bike: it pays out mopedworth and clears keys for
	/// mopo without recomputing either. The steps run in order: credit and save the coins, refresh
	/// the coin label, reset the bike's upgrade, part and unlock keys, zero the saved "mopo", hide
	/// the menu, then switch the view to the previous bike.
	/// </summary>
	public void sellbike ()
    {
		//ota rahat
		
		coins = PlayerPrefs.GetInt("coins");
		// The balance is reloaded from PlayerPrefs rather than taken from the field, so a stored
		// 5000 plus a price of 40000 gives 45000.
		coins = coins + mopedworth;
		// Saved before any label or key work, so the credit is already stored if a later
		// GameObject.Find returns null and the following GetComponent call throws.
		PlayerPrefs.SetInt("coins", coins);

		// The branches put a space every three digits from the right by inserting into the plain
		// digit string. The rightmost insertion is done first, so the second index still counts
		// from the start of the original digits. For 12345678, Insert(5) gives "12345 678", then
		// Insert(2) gives "12 345 678".
		if (coins > 9999999 && coins <= 99999999)
		{
			GameObject.Find("coins").GetComponent<Text>().text = coins.ToString("#").Insert(5, " ").Insert(2, " ");
		}
		else if (coins > 999999 && coins <= 9999999)
		{
			// Seven digits, for example 1234567: Insert(4) gives "1234 567", then Insert(1) gives
			// "1 234 567".
			GameObject.Find("coins").GetComponent<Text>().text = coins.ToString("#").Insert(4, " ").Insert(1, " ");
		}
		else if (coins > 99999 && coins <= 999999)
		{
			// Six digits take a single space: 123456 becomes "123 456".
			GameObject.Find("coins").GetComponent<Text>().text = coins.ToString("#").Insert(3, " ");
		}
		else if (coins > 9999 && coins <= 99999)
		{
			// Five digits: 12345 becomes "12 345".
			GameObject.Find("coins").GetComponent<Text>().text = coins.ToString("#").Insert(2, " ");
		}
		else if (coins > 999 && coins <= 9999)
		{
			// Four digits: 1234 becomes "1 234". This branch uses the default ToString, which for
			// a positive int gives the same digits as "#".
			GameObject.Find("coins").GetComponent<Text>().text = coins.ToString().Insert(1, " ");
		}
		else
		{
			// Reached for balances up to 999, for zero or negative balances, and for balances
			// above 99999999, which are shown without spaces.
			GameObject.Find("coins").GetComponent<Text>().text = coins.ToString("#");
		}


		//poistetaan mopon muokkaukset

		//exhaust

		PlayerPrefs.SetInt(mopo + "exhaustpaid" + 1, 0);
		// Together with the level 1 line just above, each part's paid flags are zeroed for levels
		// 1 to 5. This covers exhaust, rim, brake, suspension, turbo and nitro, a wider set than
		// checkprize reads, so checkprize would afterwards value this bike at its base price
		// alone.
		PlayerPrefs.SetInt(mopo + "exhaustpaid" + 2, 0);
		PlayerPrefs.SetInt(mopo + "exhaustpaid" + 3, 0);
		PlayerPrefs.SetInt(mopo + "exhaustpaid" + 4, 0);
		PlayerPrefs.SetInt(mopo + "exhaustpaid" + 5, 0);

		//rim

		PlayerPrefs.SetInt(mopo + "rimpaid" + 1, 0);
		PlayerPrefs.SetInt(mopo + "rimpaid" + 2, 0);
		PlayerPrefs.SetInt(mopo + "rimpaid" + 3, 0);
		PlayerPrefs.SetInt(mopo + "rimpaid" + 4, 0);
		PlayerPrefs.SetInt(mopo + "rimpaid" + 5, 0);

		//brake

		PlayerPrefs.SetInt(mopo + "brakepaid" + 1, 0);
		PlayerPrefs.SetInt(mopo + "brakepaid" + 2, 0);
		PlayerPrefs.SetInt(mopo + "brakepaid" + 3, 0);
		PlayerPrefs.SetInt(mopo + "brakepaid" + 4, 0);
		PlayerPrefs.SetInt(mopo + "brakepaid" + 5, 0);

		//suspension

		PlayerPrefs.SetInt(mopo + "suspensionpaid" + 1, 0);
		PlayerPrefs.SetInt(mopo + "suspensionpaid" + 2, 0);
		PlayerPrefs.SetInt(mopo + "suspensionpaid" + 3, 0);
		PlayerPrefs.SetInt(mopo + "suspensionpaid" + 4, 0);
		PlayerPrefs.SetInt(mopo + "suspensionpaid" + 5, 0);

		PlayerPrefs.SetInt(mopo + "suspensionpaid" + 1, 0);
		PlayerPrefs.SetInt(mopo + "suspensionpaid" + 2, 0);
		PlayerPrefs.SetInt(mopo + "suspensionpaid" + 3, 0);
		PlayerPrefs.SetInt(mopo + "suspensionpaid" + 4, 0);
		PlayerPrefs.SetInt(mopo + "suspensionpaid" + 5, 0);

		//turbo

		PlayerPrefs.SetInt(mopo + "turbopaid" + 1, 0);
		PlayerPrefs.SetInt(mopo + "turbopaid" + 2, 0);
		PlayerPrefs.SetInt(mopo + "turbopaid" + 3, 0);
		PlayerPrefs.SetInt(mopo + "turbopaid" + 4, 0);
		PlayerPrefs.SetInt(mopo + "turbopaid" + 5, 0);

		//nitro

		PlayerPrefs.SetInt(mopo + "nitropaid" + 1, 0);
		PlayerPrefs.SetInt(mopo + "nitropaid" + 2, 0);
		PlayerPrefs.SetInt(mopo + "nitropaid" + 3, 0);
		PlayerPrefs.SetInt(mopo + "nitropaid" + 4, 0);
		PlayerPrefs.SetInt(mopo + "nitropaid" + 5, 0);

		//asetetaan parts parts stock

		PlayerPrefs.SetInt(mopo + "exhaust", 1);
		// Together with the exhaust line above, all six part keys of this bike are written as 1;
		// for bike 3 these include "3nitro" and "3suspension".
		PlayerPrefs.SetInt(mopo + "nitro", 1);
		PlayerPrefs.SetInt(mopo + "turbo", 1);
		PlayerPrefs.SetInt(mopo + "rim", 1);
		PlayerPrefs.SetInt(mopo + "brake", 1);
		PlayerPrefs.SetInt(mopo + "suspension", 1);

		// This key puts "unlocked" before the number, as in "unlocked3", the reverse of the part
		// keys, which lead with the number.
		PlayerPrefs.SetInt("unlocked" + mopo, 0);

		// The shared "mopo" key is zeroed; it is a separate store from the rendertiedot field that
		// checkprize reads. The two steps after it hide the menu by moving its local position out
		// to x 9990, then call previousmopo on the rendercamera of the object named renderplace.
		PlayerPrefs.SetInt("mopo", 0);

		//otetaan sellmenu pois paikaltansa

		GameObject.Find("sellmenu").GetComponent<Transform>().localPosition = new Vector3(9990, 150, 0);

		//hoputetaan edelliseen mopoon

		GameObject.Find("renderplace").GetComponent<rendercamera>().previousmopo();


	}
}
