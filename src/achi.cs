/*
 * Drives one achievement entry in a menu. check compares a saved player statistic against the goal
 * chosen by achinumber, then updates the entry's progress text, button sprite and button state;
 * take pays out the reward. The shared state lives in Unity PlayerPrefs rather than in this
 * component: the per-entry "achidone" flag and the "coins" balance. Both methods reach the entry's
 * children by index, with child 0 carrying an Image and a Button and child 2 a Text, so the
 * hierarchy must keep that order. take does not test the goal itself; the only gate before it is
 * the button that check switches on.
 */
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Each instance handles a single achievement. Several instances with different achinumber values
/// can run side by side, because the flag key it reads and writes ends with that number.
/// </summary>
public class achi: MonoBehaviour {

	/// <summary>
	/// achinumber picks which of the 54 goal branches in check applies and is appended to the
	/// "achidone" key. A value outside 1 to 54 matches no branch, so check then changes nothing
	/// unless the flag is set. take adds prize to the saved coin balance.
	/// </summary>
	public int isgot, achinumber = 1,prize = 50000;
	/// <summary>
	/// done marks a claimed entry and cash marks one whose goal is met but not yet claimed; check
	/// and take assign these to child 0's Image.
	/// </summary>
	public Sprite done, empty, cash;

	/// <summary>
	/// Holds the balance while take runs. It is reloaded from PlayerPrefs before use, so a value
	/// set in the inspector or left from an earlier call has no effect.
	/// </summary>
	public int coins;

	void Start () {

	}

	/// <summary>
	/// Refreshes the entry from saved data. It reads PlayerPrefs on every call, so it has to be
	/// called again after the stats change for new progress to show. A missing key reads as 0.
	/// </summary>
	public void check() {

		// A claimed entry takes priority over any progress: the text is blanked and the button
		// locked however far the stat has moved.
		if (PlayerPrefs.GetInt ("achidone" + achinumber) == 1) {

			transform.GetChild (2).GetComponent<Text> ().text = "";
			transform.GetChild (0).GetComponent<Image> ().sprite = done;
			transform.GetChild (0).GetComponent<Button> ().interactable = false;

		} else {


			// Every goal below follows the same pattern. A stat above the goal minus one shows
			// "goal/goal", makes the button interactable and sets the cash sprite. Otherwise only
			// the text changes, so the sprite and button state stay as they were before the call.
			// Here the float "myrecord" must exceed 999, so 999.5 already counts, and the "0"
			// format rounds the shown value: 456.7 appears as 457/1000.
			if (achinumber == 1) {
				if (PlayerPrefs.GetFloat ("myrecord") > 999) {
					transform.GetChild (2).GetComponent<Text> ().text = "1000/1000";
					transform.GetChild (0).GetComponent<Button> ().interactable = true;
					transform.GetChild (0).GetComponent<Image> ().sprite = cash;
				} else {
					// GetFloat is called again here instead of reusing the value from the test; a
					// missing key shows as 0/1000.
					transform.GetChild (2).GetComponent<Text> ().text = PlayerPrefs.GetFloat ("myrecord").ToString ("0") + "/1000";
				}
			}

			// Same stat, with goals of 5000, 10000 and 50000 for entries 2 to 4. For example, a
			// record of 7200 completes entry 2 and shows 7200/10000 on entry 3.
			if (achinumber == 2) {
				if (PlayerPrefs.GetFloat ("myrecord") > 4999) {
					transform.GetChild (2).GetComponent<Text> ().text = "5000/5000";
					transform.GetChild (0).GetComponent<Button> ().interactable = true;
					transform.GetChild (0).GetComponent<Image> ().sprite = cash;
				} else {
					transform.GetChild (2).GetComponent<Text> ().text = PlayerPrefs.GetFloat ("myrecord").ToString ("0") + "/5000";
				}
			}

			if (achinumber == 3) {
				if (PlayerPrefs.GetFloat ("myrecord") > 9999) {
					transform.GetChild (2).GetComponent<Text> ().text = "10000/10000";
					transform.GetChild (0).GetComponent<Button> ().interactable = true;
					transform.GetChild (0).GetComponent<Image> ().sprite = cash;
				} else {
					transform.GetChild (2).GetComponent<Text> ().text = PlayerPrefs.GetFloat ("myrecord").ToString ("0") + "/10000";
				}
			}

			if (achinumber == 4) {
				if (PlayerPrefs.GetFloat ("myrecord") > 49999) {
					transform.GetChild (2).GetComponent<Text> ().text = "50000/50000";
					transform.GetChild (0).GetComponent<Button> ().interactable = true;
					transform.GetChild (0).GetComponent<Image> ().sprite = cash;
				} else {
					transform.GetChild (2).GetComponent<Text> ().text = PlayerPrefs.GetFloat ("myrecord").ToString ("0") + "/50000";
				}
			}

			// Entries 5 to 8 use the separate float key "myrecord2" with targets 100, 200, 500 and
			// 1000. With a stored 150, entry 5 becomes claimable while entry 6 shows 150/200.
			if (achinumber == 5) {
				if (PlayerPrefs.GetFloat ("myrecord2") > 99) {
					transform.GetChild (2).GetComponent<Text> ().text = "100/100";
					transform.GetChild (0).GetComponent<Button> ().interactable = true;
					transform.GetChild (0).GetComponent<Image> ().sprite = cash;
				} else {
					transform.GetChild (2).GetComponent<Text> ().text = PlayerPrefs.GetFloat ("myrecord2").ToString ("0") + "/100";
				}
			}

			if (achinumber == 6) {
				if (PlayerPrefs.GetFloat ("myrecord2") > 199) {
					transform.GetChild (2).GetComponent<Text> ().text = "200/200";
					transform.GetChild (0).GetComponent<Button> ().interactable = true;
					transform.GetChild (0).GetComponent<Image> ().sprite = cash;
				} else {
					transform.GetChild (2).GetComponent<Text> ().text = PlayerPrefs.GetFloat ("myrecord2").ToString ("0") + "/200";
				}}

			if (achinumber == 7) {
				if (PlayerPrefs.GetFloat ("myrecord2") > 499) {
					transform.GetChild (2).GetComponent<Text> ().text = "500/500";
					transform.GetChild (0).GetComponent<Button> ().interactable = true;
					transform.GetChild (0).GetComponent<Image> ().sprite = cash;
				} else {
					transform.GetChild (2).GetComponent<Text> ().text = PlayerPrefs.GetFloat ("myrecord2").ToString ("0") + "/500";
				}
				}

			if (achinumber == 8) {
				if (PlayerPrefs.GetFloat ("myrecord2") > 999) {
					transform.GetChild (2).GetComponent<Text> ().text = "1000/1000";
					transform.GetChild (0).GetComponent<Button> ().interactable = true;
					transform.GetChild (0).GetComponent<Image> ().sprite = cash;
				} else {
					transform.GetChild (2).GetComponent<Text> ().text = PlayerPrefs.GetFloat ("myrecord2").ToString ("0") + "/1000";
				}
				}
			if (achinumber == 9) {
				// Entries 9 to 12 read the float "totalwheelies" with targets 1, 10, 100 and 1000,
				// comparing against the target minus 0.01, so 9.995 counts for 10. The "#.#"
				// format keeps at most one decimal and drops zero digits: 2.5 shows as 2.5/10, 0.3
				// as .3/10, and 0 as an empty number, leaving just /1.
				if (PlayerPrefs.GetFloat ("totalwheelies") > 0.99f) {
					transform.GetChild (2).GetComponent<Text> ().text = "1/1";
					transform.GetChild (0).GetComponent<Button> ().interactable = true;
					transform.GetChild (0).GetComponent<Image> ().sprite = cash;
				} else {
					transform.GetChild (2).GetComponent<Text> ().text = PlayerPrefs.GetFloat ("totalwheelies").ToString ("#.#") + "/1";
				}
			}
			if (achinumber == 10) {
				if (PlayerPrefs.GetFloat ("totalwheelies") > 9.99f) {
					transform.GetChild (2).GetComponent<Text> ().text = "10/10";
					transform.GetChild (0).GetComponent<Button> ().interactable = true;
					transform.GetChild (0).GetComponent<Image> ().sprite = cash;
				} else {
					transform.GetChild (2).GetComponent<Text> ().text = PlayerPrefs.GetFloat ("totalwheelies").ToString ("#.#") + "/10";
				}
			}
			if (achinumber == 11) {
				if (PlayerPrefs.GetFloat ("totalwheelies") > 99.99f) {
					transform.GetChild (2).GetComponent<Text> ().text = "100/100";
					transform.GetChild (0).GetComponent<Button> ().interactable = true;
					transform.GetChild (0).GetComponent<Image> ().sprite = cash;
				} else {
					transform.GetChild (2).GetComponent<Text> ().text = PlayerPrefs.GetFloat ("totalwheelies").ToString ("#.#") + "/100";
				}
			}
			if (achinumber == 12) {
				if (PlayerPrefs.GetFloat ("totalwheelies") > 999.99f) {
					transform.GetChild (2).GetComponent<Text> ().text = "1000/1000";
					transform.GetChild (0).GetComponent<Button> ().interactable = true;
					transform.GetChild (0).GetComponent<Image> ().sprite = cash;
				} else {
					transform.GetChild (2).GetComponent<Text> ().text = PlayerPrefs.GetFloat ("totalwheelies").ToString ("#.#") + "/1000";
				}
			}

			if (achinumber == 13) {
				// From here on, the stats are integers concatenated straight into the text.
				// Testing > 49 is the same as requiring at least 50, so a stored 50 completes this
				// goal and 49 shows 49/50. The "stuntsrecord" goals are 50, 200, 1000 and 5000.
				if (PlayerPrefs.GetInt ("stuntsrecord") > 49) {
					transform.GetChild (2).GetComponent<Text> ().text = "50/50";
					transform.GetChild (0).GetComponent<Button> ().interactable = true;
					transform.GetChild (0).GetComponent<Image> ().sprite = cash;
				} else {
					// Concatenating an int with a string uses its plain integer form, so a missing
					// key shows as 0/50.
					transform.GetChild (2).GetComponent<Text> ().text = PlayerPrefs.GetInt ("stuntsrecord") + "/50";
				}
			}
			if (achinumber == 14) {
				if (PlayerPrefs.GetInt ("stuntsrecord") > 199) {
					transform.GetChild (2).GetComponent<Text> ().text = "200/200";
					transform.GetChild (0).GetComponent<Button> ().interactable = true;
					transform.GetChild (0).GetComponent<Image> ().sprite = cash;
				} else {
					transform.GetChild (2).GetComponent<Text> ().text = PlayerPrefs.GetInt ("stuntsrecord") + "/200";
				}
			}
			if (achinumber == 15) {
				if (PlayerPrefs.GetInt ("stuntsrecord") > 999) {
					transform.GetChild (2).GetComponent<Text> ().text = "1000/1000";
					transform.GetChild (0).GetComponent<Button> ().interactable = true;
					transform.GetChild (0).GetComponent<Image> ().sprite = cash;
				} else {
					transform.GetChild (2).GetComponent<Text> ().text = PlayerPrefs.GetInt ("stuntsrecord") + "/1000";
				}
			}
			if (achinumber == 16) {
				if (PlayerPrefs.GetInt ("stuntsrecord") > 4999) {
					transform.GetChild (2).GetComponent<Text> ().text = "5000/5000";
					transform.GetChild (0).GetComponent<Button> ().interactable = true;
					transform.GetChild (0).GetComponent<Image> ().sprite = cash;
				} else {
					transform.GetChild (2).GetComponent<Text> ().text = PlayerPrefs.GetInt ("stuntsrecord") + "/5000";
				}


			}




			if (achinumber == 17) {
				// The "fliprecord" goals are 5, 20, 100 and 500; a stored 5 is enough for entry
				// 17.
				if (PlayerPrefs.GetInt ("fliprecord") > 4) {
					transform.GetChild (2).GetComponent<Text> ().text = "5/5";
					transform.GetChild (0).GetComponent<Button> ().interactable = true;
					transform.GetChild (0).GetComponent<Image> ().sprite = cash;
				} else {
					transform.GetChild (2).GetComponent<Text> ().text = PlayerPrefs.GetInt ("fliprecord") + "/5";
				}
			}
			if (achinumber == 18) {
				if (PlayerPrefs.GetInt ("fliprecord") > 19) {
					transform.GetChild (2).GetComponent<Text> ().text = "20/20";
					transform.GetChild (0).GetComponent<Button> ().interactable = true;
					transform.GetChild (0).GetComponent<Image> ().sprite = cash;
				} else {
					transform.GetChild (2).GetComponent<Text> ().text = PlayerPrefs.GetInt ("fliprecord") + "/20";
				}
			}
			if (achinumber == 19) {
				if (PlayerPrefs.GetInt ("fliprecord") > 99) {
					transform.GetChild (2).GetComponent<Text> ().text = "100/100";
					transform.GetChild (0).GetComponent<Button> ().interactable = true;
					transform.GetChild (0).GetComponent<Image> ().sprite = cash;
				} else {
					transform.GetChild (2).GetComponent<Text> ().text = PlayerPrefs.GetInt ("fliprecord") + "/100";
				}
			}
			if (achinumber == 20) {
				if (PlayerPrefs.GetInt ("fliprecord") > 499) {
					transform.GetChild (2).GetComponent<Text> ().text = "500/500";
					transform.GetChild (0).GetComponent<Button> ().interactable = true;
					transform.GetChild (0).GetComponent<Image> ().sprite = cash;
				} else {
					transform.GetChild (2).GetComponent<Text> ().text = PlayerPrefs.GetInt ("fliprecord") + "/500";
				}
			}
			if (achinumber == 21) {
				// "donutsrecord" uses the same four goals as "fliprecord": 5, 20, 100 and 500.
				if (PlayerPrefs.GetInt ("donutsrecord") > 4) {
					transform.GetChild (2).GetComponent<Text> ().text = "5/5";
					transform.GetChild (0).GetComponent<Button> ().interactable = true;
					transform.GetChild (0).GetComponent<Image> ().sprite = cash;
				} else {
					transform.GetChild (2).GetComponent<Text> ().text = PlayerPrefs.GetInt ("donutsrecord") + "/5";
				}
			}
			if (achinumber == 22) {
				if (PlayerPrefs.GetInt ("donutsrecord") > 19) {
					transform.GetChild (2).GetComponent<Text> ().text = "20/20";
					transform.GetChild (0).GetComponent<Button> ().interactable = true;
					transform.GetChild (0).GetComponent<Image> ().sprite = cash;
				} else {
					transform.GetChild (2).GetComponent<Text> ().text = PlayerPrefs.GetInt ("donutsrecord") + "/20";
				}
			}
			if (achinumber == 23) {
				if (PlayerPrefs.GetInt ("donutsrecord") > 99) {
					transform.GetChild (2).GetComponent<Text> ().text = "100/100";
					transform.GetChild (0).GetComponent<Button> ().interactable = true;
					transform.GetChild (0).GetComponent<Image> ().sprite = cash;
				} else {
					transform.GetChild (2).GetComponent<Text> ().text = PlayerPrefs.GetInt ("donutsrecord") + "/100";
				}
			}
			if (achinumber == 24) {
				if (PlayerPrefs.GetInt ("donutsrecord") > 499) {
					transform.GetChild (2).GetComponent<Text> ().text = "500/500";
					transform.GetChild (0).GetComponent<Button> ().interactable = true;
					transform.GetChild (0).GetComponent<Image> ().sprite = cash;
				} else {
					transform.GetChild (2).GetComponent<Text> ().text = PlayerPrefs.GetInt ("donutsrecord") + "/500";
				}
			}

						if (achinumber == 25) {
				// "looprecord" also uses the goals 5, 20, 100 and 500, for entries 25 to 28.
				if (PlayerPrefs.GetInt ("looprecord") > 4) {
					transform.GetChild (2).GetComponent<Text> ().text = "5/5";
					transform.GetChild (0).GetComponent<Button> ().interactable = true;
					transform.GetChild (0).GetComponent<Image> ().sprite = cash;
				} else {
					transform.GetChild (2).GetComponent<Text> ().text = PlayerPrefs.GetInt ("looprecord") + "/5";
				}
			}
							if (achinumber == 26) {
				if (PlayerPrefs.GetInt ("looprecord") > 19) {
					transform.GetChild (2).GetComponent<Text> ().text = "20/20";
					transform.GetChild (0).GetComponent<Button> ().interactable = true;
					transform.GetChild (0).GetComponent<Image> ().sprite = cash;
				} else {
					transform.GetChild (2).GetComponent<Text> ().text = PlayerPrefs.GetInt ("looprecord") + "/20";
				}
			}
							if (achinumber == 27) {
				if (PlayerPrefs.GetInt ("looprecord") > 99) {
					transform.GetChild (2).GetComponent<Text> ().text = "100/100";
					transform.GetChild (0).GetComponent<Button> ().interactable = true;
					transform.GetChild (0).GetComponent<Image> ().sprite = cash;
				} else {
					transform.GetChild (2).GetComponent<Text> ().text = PlayerPrefs.GetInt ("looprecord") + "/100";
				}
			}
							if (achinumber == 28) {
				if (PlayerPrefs.GetInt ("looprecord") > 499) {
					transform.GetChild (2).GetComponent<Text> ().text = "500/500";
					transform.GetChild (0).GetComponent<Button> ().interactable = true;
					transform.GetChild (0).GetComponent<Image> ().sprite = cash;
				} else {
					transform.GetChild (2).GetComponent<Text> ().text = PlayerPrefs.GetInt ("looprecord") + "/500";
				}
			}
							if (achinumber == 29) {
				// The "challengeopened" goals are 10, 50, 100 and 200; a stored 75 completes entry
				// 30 and shows 75/100 on entry 31.
				if (PlayerPrefs.GetInt ("challengeopened") > 9) {
					transform.GetChild (2).GetComponent<Text> ().text = "10/10";
					transform.GetChild (0).GetComponent<Button> ().interactable = true;
					transform.GetChild (0).GetComponent<Image> ().sprite = cash;
				} else {
					transform.GetChild (2).GetComponent<Text> ().text = PlayerPrefs.GetInt ("challengeopened") + "/10";
				}
			}
							if (achinumber == 30) {
				if (PlayerPrefs.GetInt ("challengeopened") > 49) {
					transform.GetChild (2).GetComponent<Text> ().text = "50/50";
					transform.GetChild (0).GetComponent<Button> ().interactable = true;
					transform.GetChild (0).GetComponent<Image> ().sprite = cash;
				} else {
					transform.GetChild (2).GetComponent<Text> ().text = PlayerPrefs.GetInt ("challengeopened") + "/50";
				}
			}
							if (achinumber == 31) {
				if (PlayerPrefs.GetInt ("challengeopened") > 99) {
					transform.GetChild (2).GetComponent<Text> ().text = "100/100";
					transform.GetChild (0).GetComponent<Button> ().interactable = true;
					transform.GetChild (0).GetComponent<Image> ().sprite = cash;
				} else {
					transform.GetChild (2).GetComponent<Text> ().text = PlayerPrefs.GetInt ("challengeopened") + "/100";
				}
							}
							if (achinumber == 32) {
				if (PlayerPrefs.GetInt ("challengeopened") > 199) {
					transform.GetChild (2).GetComponent<Text> ().text = "200/200";
					transform.GetChild (0).GetComponent<Button> ().interactable = true;
					transform.GetChild (0).GetComponent<Image> ().sprite = cash;
				} else {
					transform.GetChild (2).GetComponent<Text> ().text = PlayerPrefs.GetInt ("challengeopened") + "/200";
				}
							}
							if (achinumber == 33) {
				// The "paidpart" goals are 10, 50, 100 and 200, the same tiers as
				// "challengeopened".
				if (PlayerPrefs.GetInt ("paidpart") > 9) {
					transform.GetChild (2).GetComponent<Text> ().text = "10/10";
					transform.GetChild (0).GetComponent<Button> ().interactable = true;
					transform.GetChild (0).GetComponent<Image> ().sprite = cash;
				} else {
					transform.GetChild (2).GetComponent<Text> ().text = PlayerPrefs.GetInt ("paidpart") + "/10";
				}
							}
							if (achinumber == 34) {
				if (PlayerPrefs.GetInt ("paidpart") > 49) {
					transform.GetChild (2).GetComponent<Text> ().text = "50/50";
					transform.GetChild (0).GetComponent<Button> ().interactable = true;
					transform.GetChild (0).GetComponent<Image> ().sprite = cash;
				} else {
					transform.GetChild (2).GetComponent<Text> ().text = PlayerPrefs.GetInt ("paidpart") + "/50";
				}
							}
							if (achinumber == 35) {
				if (PlayerPrefs.GetInt ("paidpart") > 99) {
					transform.GetChild (2).GetComponent<Text> ().text = "100/100";
					transform.GetChild (0).GetComponent<Button> ().interactable = true;
					transform.GetChild (0).GetComponent<Image> ().sprite = cash;
				} else {
					transform.GetChild (2).GetComponent<Text> ().text = PlayerPrefs.GetInt ("paidpart") + "/100";
				}
							}
							if (achinumber == 36) {
				if (PlayerPrefs.GetInt ("paidpart") > 199) {
					transform.GetChild (2).GetComponent<Text> ().text = "200/200";
					transform.GetChild (0).GetComponent<Button> ().interactable = true;
					transform.GetChild (0).GetComponent<Image> ().sprite = cash;
				} else {
					transform.GetChild (2).GetComponent<Text> ().text = PlayerPrefs.GetInt ("paidpart") + "/200";
				}
							}
							if (achinumber == 37) {
				// "paidmoped" has only two tiers, 10 and 20, so entries 37 and 38 are the only
				// ones that read it.
				if (PlayerPrefs.GetInt ("paidmoped") > 9) {
					transform.GetChild (2).GetComponent<Text> ().text = "10/10";
					transform.GetChild (0).GetComponent<Button> ().interactable = true;
					transform.GetChild (0).GetComponent<Image> ().sprite = cash;
				} else {
					transform.GetChild (2).GetComponent<Text> ().text = PlayerPrefs.GetInt ("paidmoped") + "/10";
				}
							}
							if (achinumber == 38) {
				if (PlayerPrefs.GetInt ("paidmoped") > 19) {
					transform.GetChild (2).GetComponent<Text> ().text = "20/20";
					transform.GetChild (0).GetComponent<Button> ().interactable = true;
					transform.GetChild (0).GetComponent<Image> ().sprite = cash;
				} else {
					transform.GetChild (2).GetComponent<Text> ().text = PlayerPrefs.GetInt ("paidmoped") + "/20";
				}
							}
							if (achinumber == 39) {
				// The "videorecord" goals are 10, 20, 50 and 100, for entries 39 to 42.
				if (PlayerPrefs.GetInt ("videorecord") > 9) {
					transform.GetChild (2).GetComponent<Text> ().text = "10/10";
					transform.GetChild (0).GetComponent<Button> ().interactable = true;
					transform.GetChild (0).GetComponent<Image> ().sprite = cash;
				} else {
					transform.GetChild (2).GetComponent<Text> ().text = PlayerPrefs.GetInt ("videorecord") + "/10";
				}
							}
							if (achinumber == 40) {
				if (PlayerPrefs.GetInt ("videorecord") > 19) {
					transform.GetChild (2).GetComponent<Text> ().text = "20/20";
					transform.GetChild (0).GetComponent<Button> ().interactable = true;
					transform.GetChild (0).GetComponent<Image> ().sprite = cash;
				} else {
					transform.GetChild (2).GetComponent<Text> ().text = PlayerPrefs.GetInt ("videorecord") + "/20";
				}
							}
							if (achinumber == 41) {
				if (PlayerPrefs.GetInt ("videorecord") > 49) {
					transform.GetChild (2).GetComponent<Text> ().text = "50/50";
					transform.GetChild (0).GetComponent<Button> ().interactable = true;
					transform.GetChild (0).GetComponent<Image> ().sprite = cash;
				} else {
					transform.GetChild (2).GetComponent<Text> ().text = PlayerPrefs.GetInt ("videorecord") + "/50";
				}
							}
							if (achinumber == 42) {
				if (PlayerPrefs.GetInt ("videorecord") > 99) {
					transform.GetChild (2).GetComponent<Text> ().text = "100/100";
					transform.GetChild (0).GetComponent<Button> ().interactable = true;
					transform.GetChild (0).GetComponent<Image> ().sprite = cash;
				} else {
					transform.GetChild (2).GetComponent<Text> ().text = PlayerPrefs.GetInt ("videorecord") + "/100";
				}
							}

							if (achinumber == 43) {
				// The "lapsrecord" goals are 5, 20, 50 and 100, for entries 43 to 46.
				if (PlayerPrefs.GetInt ("lapsrecord") > 4) {
					transform.GetChild (2).GetComponent<Text> ().text = "5/5";
					transform.GetChild (0).GetComponent<Button> ().interactable = true;
					transform.GetChild (0).GetComponent<Image> ().sprite = cash;
				} else {
					transform.GetChild (2).GetComponent<Text> ().text = PlayerPrefs.GetInt ("lapsrecord") + "/5";
				}
							}
							if (achinumber == 44) {
				if (PlayerPrefs.GetInt ("lapsrecord") > 19) {
					transform.GetChild (2).GetComponent<Text> ().text = "20/20";
					transform.GetChild (0).GetComponent<Button> ().interactable = true;
					transform.GetChild (0).GetComponent<Image> ().sprite = cash;
				} else {
					transform.GetChild (2).GetComponent<Text> ().text = PlayerPrefs.GetInt ("lapsrecord") + "/20";
				}
							}
							if (achinumber == 45) {
				if (PlayerPrefs.GetInt ("lapsrecord") > 49) {
					transform.GetChild (2).GetComponent<Text> ().text = "50/50";
					transform.GetChild (0).GetComponent<Button> ().interactable = true;
					transform.GetChild (0).GetComponent<Image> ().sprite = cash;
				} else {
					transform.GetChild (2).GetComponent<Text> ().text = PlayerPrefs.GetInt ("lapsrecord") + "/50";
				}
							}
							if (achinumber == 46) {
				if (PlayerPrefs.GetInt ("lapsrecord") > 99) {
					transform.GetChild (2).GetComponent<Text> ().text = "100/100";
					transform.GetChild (0).GetComponent<Button> ().interactable = true;
					transform.GetChild (0).GetComponent<Image> ().sprite = cash;
				} else {
					transform.GetChild (2).GetComponent<Text> ().text = PlayerPrefs.GetInt ("lapsrecord") + "/100";
				}
							}
							if (achinumber == 47) {
				// "fastest" is read with GetInt and checked against 100, 200, 300 and 400. A
				// stored 250 completes entries 47 and 48 and shows 250/300 on entry 49.
				if (PlayerPrefs.GetInt ("fastest") > 99) {
					transform.GetChild (2).GetComponent<Text> ().text = "100/100";
					transform.GetChild (0).GetComponent<Button> ().interactable = true;
					transform.GetChild (0).GetComponent<Image> ().sprite = cash;
				} else {
					transform.GetChild (2).GetComponent<Text> ().text = PlayerPrefs.GetInt ("fastest") + "/100";
				}
							}
							if (achinumber == 48) {
				if (PlayerPrefs.GetInt ("fastest") > 199) {
					transform.GetChild (2).GetComponent<Text> ().text = "200/200";
					transform.GetChild (0).GetComponent<Button> ().interactable = true;
					transform.GetChild (0).GetComponent<Image> ().sprite = cash;
				} else {
					transform.GetChild (2).GetComponent<Text> ().text = PlayerPrefs.GetInt ("fastest") + "/200";
				}
							}
							if (achinumber == 49) {
				if (PlayerPrefs.GetInt ("fastest") > 299) {
					transform.GetChild (2).GetComponent<Text> ().text = "300/300";
					transform.GetChild (0).GetComponent<Button> ().interactable = true;
					transform.GetChild (0).GetComponent<Image> ().sprite = cash;
				} else {
					transform.GetChild (2).GetComponent<Text> ().text = PlayerPrefs.GetInt ("fastest") + "/300";
				}
							}
							if (achinumber == 50) {
				if (PlayerPrefs.GetInt ("fastest") > 399) {
					transform.GetChild (2).GetComponent<Text> ().text = "400/400";
					transform.GetChild (0).GetComponent<Button> ().interactable = true;
					transform.GetChild (0).GetComponent<Image> ().sprite = cash;
				} else {
					transform.GetChild (2).GetComponent<Text> ().text = PlayerPrefs.GetInt ("fastest") + "/400";
				}
							}
							if (achinumber == 51) {
				// The "bowlings" goals are 10, 20, 50 and 100; entry 54 is the highest number any
				// branch tests.
				if (PlayerPrefs.GetInt ("bowlings") > 9) {
					transform.GetChild (2).GetComponent<Text> ().text = "10/10";
					transform.GetChild (0).GetComponent<Button> ().interactable = true;
					transform.GetChild (0).GetComponent<Image> ().sprite = cash;
				} else {
					transform.GetChild (2).GetComponent<Text> ().text = PlayerPrefs.GetInt ("bowlings") + "/10";
				}
							}
							if (achinumber == 52) {
				if (PlayerPrefs.GetInt ("bowlings") > 19) {
					transform.GetChild (2).GetComponent<Text> ().text = "20/20";
					transform.GetChild (0).GetComponent<Button> ().interactable = true;
					transform.GetChild (0).GetComponent<Image> ().sprite = cash;
				} else {
					transform.GetChild (2).GetComponent<Text> ().text = PlayerPrefs.GetInt ("bowlings") + "/20";
				}
							}
							if (achinumber == 53) {
				if (PlayerPrefs.GetInt ("bowlings") > 49) {
					transform.GetChild (2).GetComponent<Text> ().text = "50/50";
					transform.GetChild (0).GetComponent<Button> ().interactable = true;
					transform.GetChild (0).GetComponent<Image> ().sprite = cash;
				} else {
					transform.GetChild (2).GetComponent<Text> ().text = PlayerPrefs.GetInt ("bowlings") + "/50";
				}
							}
							if (achinumber == 54) {
				if (PlayerPrefs.GetInt ("bowlings") > 99) {
					transform.GetChild (2).GetComponent<Text> ().text = "100/100";
					transform.GetChild (0).GetComponent<Button> ().interactable = true;
					transform.GetChild (0).GetComponent<Image> ().sprite = cash;
				} else {
					transform.GetChild (2).GetComponent<Text> ().text = PlayerPrefs.GetInt ("bowlings") + "/100";
				}
							}
		
		}
	}

	/// <summary>
	/// Claims the reward. It checks neither the stat nor the "achidone" flag, so every call adds
	/// prize again. The only thing that prevents repeated payouts is the button lock applied here
	/// and in check.
	/// </summary>
	public void take (){


	
	// The flag is written first, so the next check on this entry goes straight to the claimed
	// branch.
	PlayerPrefs.SetInt ("achidone"+achinumber, 1);

		// Makes the same three UI changes as the claimed branch of check, so the entry looks
		// claimed at once without waiting for another check.
		transform.GetChild (2).GetComponent<Text> ().text = "";
		transform.GetChild (0).GetComponent<Image> ().sprite = done;
		transform.GetChild (0).GetComponent<Button> ().interactable = false;

		// The balance is read fresh from PlayerPrefs, so coins added elsewhere since the last call
		// are kept. With the default prize of 50000, a saved 120000 becomes 170000.
		coins = PlayerPrefs.GetInt ("coins");
		coins = coins + prize;
		PlayerPrefs.SetInt ("coins", coins);
		// The object is looked up by name on every claim, and soitaosto is called on its sound1
		// component after the new balance is saved.
		GameObject.Find ("sound1").GetComponent<sound1> ().soitaosto ();



		// Writes the new balance to the object named "coins" with a space every three digits,
		// choosing the split points by digit count. The later position is inserted first so the
		// earlier index still counts from the unchanged start: 12345678 becomes 12345 678 and then
		// 12 345 678, and 1234567 becomes 1 234 567. Totals of 999 or less, and any above
		// 99999999, fall to the last branch with no spaces, where "#" turns 0 into an empty
		// string.
		if (coins > 9999999 &&coins <= 99999999 )
		{GameObject.Find ("coins").GetComponent<Text>().text = coins.ToString("#").Insert(5, " ").Insert(2, " ");}
		else if (coins > 999999 &&coins <= 9999999 )
		{GameObject.Find ("coins").GetComponent<Text>().text = coins.ToString("#").Insert(4, " ").Insert(1, " ");}
		else if (coins > 99999 &&coins <= 999999 )
		{GameObject.Find ("coins").GetComponent<Text>().text = coins.ToString("#").Insert(3, " ");}
		else if (coins > 9999 &&coins <= 99999 )
		{GameObject.Find ("coins").GetComponent<Text>().text = coins.ToString("#").Insert(2, " ");}
		else if (coins > 999 &&coins <= 9999 )
		{GameObject.Find ("coins").GetComponent<Text>().text = coins.ToString().Insert(1, " ");}
		else
		{GameObject.Find ("coins").GetComponent<Text>().text = coins.ToString("#");}  

}

}
