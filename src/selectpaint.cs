/*
 * Applies a chosen paint material to every scene object carrying one tag, then records the choice.
 * The tag depends on isrim: 0 targets "body1", 2 targets "chassis", and any other value targets
 * "rim". colornumber picks one of rimcolor1 to rimcolor11 from the paintcolors component on the
 * object named "paintcolors". When the rendercamera on "renderplace" has mopo equal to 6, some
 * body and chassis objects get a whole material array instead of one material. After painting, the
 * number is written into the savepaint component on "savepaintbutton", and the matching paint
 * method is called. select reads isrim and colornumber at call time, and nothing in this class
 * assigns them.
 */
using UnityEngine;

public class selectpaint : MonoBehaviour {
	/// <summary>
	/// Chooses the target group in select. Only 0 and 2 are tested explicitly, so 1, negative
	/// numbers and anything else all fall through to the "rim" branch.
	/// </summary>
	public int isrim;
	/// <summary>
	/// Values 1 to 11 map to rimcolor1 to rimcolor11 one for one. The body and chassis branches
	/// skip painting entirely for 12. Any other value outside 1 to 11, and 12 in the rim branch,
	/// simply matches no case and leaves the materials as they were. In every case the number is
	/// still saved afterwards.
	/// </summary>
	public int colornumber;
	/// <summary>
	/// Overwritten on every select call with the objects found for the current tag. If nothing
	/// carries the tag, the array is empty, the loop does no work, and the save step after it still
	/// runs.
	/// </summary>
	public GameObject[] respawns;
	// Use this for initialization
	void Start () {
		
	}
	
	/// <summary>
	/// Takes no arguments and returns nothing; all input comes from isrim, colornumber and the mopo
	/// value looked up in the scene. The objects "paintcolors", "renderplace" and "savepaintbutton"
	/// are found by name on each use. If one of them is missing, or lacks the expected component,
	/// the chained GetComponent access throws a NullReferenceException and the rest of the call is
	/// abandoned.
	/// </summary>
	public void select()
	{
		// Body branch. Objects tagged "body1" are painted, then the number is stored as savedbody.
		if (isrim == 0) {
			// Unity's FindGameObjectsWithTag throws if the tag is not defined in the project. That
			// would stop select before anything is painted or saved.
			respawns = GameObject.FindGameObjectsWithTag ("body1");
			// 12 skips the painting loop, but the save calls after the loop still run with 12.
			if (colornumber != 12) {
				foreach (GameObject respawn in respawns) {
					// Evaluated per object inside the loop. When mopo is 6, objects get multi-slot
					// arrays built below. Otherwise each object gets a single material assigned in
					// the else part.
					if (GameObject.Find ("renderplace").GetComponent<rendercamera> ().mopo == 6) {
						// Every body object except the one named "Steer" gets a three-slot array.
						// Slot order matters because Unity pairs materials[i] with submesh i. For
						// example, colornumber 4 gives {reff, defaultmusta, rimcolor4}, so only
						// the third submesh takes the chosen color.
						if (respawn.gameObject.name != "Steer") {


							if (colornumber == 1) {
								// The array is built fresh from the paintcolors fields on each
								// assignment, so a change to those fields shows up on the next
								// select call.
								Material[] materialus = { GameObject.Find ("paintcolors").GetComponent<paintcolors> ().reff, GameObject.Find ("paintcolors").GetComponent<paintcolors> ().defaultmusta, GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor1 };
								respawn.GetComponent<Renderer> ().materials = materialus;
							} else if (colornumber == 2) {
								Material[] materialus = { GameObject.Find ("paintcolors").GetComponent<paintcolors> ().reff, GameObject.Find ("paintcolors").GetComponent<paintcolors> ().defaultmusta, GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor2 };
								respawn.GetComponent<Renderer> ().materials = materialus;
							} else if (colornumber == 3) {
								Material[] materialus = { GameObject.Find ("paintcolors").GetComponent<paintcolors> ().reff, GameObject.Find ("paintcolors").GetComponent<paintcolors> ().defaultmusta, GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor3 };
								respawn.GetComponent<Renderer> ().materials = materialus;
							} else if (colornumber == 4) {
								Material[] materialus = { GameObject.Find ("paintcolors").GetComponent<paintcolors> ().reff, GameObject.Find ("paintcolors").GetComponent<paintcolors> ().defaultmusta, GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor4 };
								respawn.GetComponent<Renderer> ().materials = materialus;
							} else if (colornumber == 5) {
								Material[] materialus = { GameObject.Find ("paintcolors").GetComponent<paintcolors> ().reff, GameObject.Find ("paintcolors").GetComponent<paintcolors> ().defaultmusta, GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor5 };
								respawn.GetComponent<Renderer> ().materials = materialus;
							} else if (colornumber == 6) {
								Material[] materialus = { GameObject.Find ("paintcolors").GetComponent<paintcolors> ().reff, GameObject.Find ("paintcolors").GetComponent<paintcolors> ().defaultmusta, GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor6 };
								respawn.GetComponent<Renderer> ().materials = materialus;
							} else if (colornumber == 7) {
								Material[] materialus = { GameObject.Find ("paintcolors").GetComponent<paintcolors> ().reff, GameObject.Find ("paintcolors").GetComponent<paintcolors> ().defaultmusta, GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor7 };
								respawn.GetComponent<Renderer> ().materials = materialus;
							} else if (colornumber == 8) {
								Material[] materialus = { GameObject.Find ("paintcolors").GetComponent<paintcolors> ().reff, GameObject.Find ("paintcolors").GetComponent<paintcolors> ().defaultmusta, GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor8 };
								respawn.GetComponent<Renderer> ().materials = materialus;
							} else if (colornumber == 9) {
								Material[] materialus = { GameObject.Find ("paintcolors").GetComponent<paintcolors> ().reff, GameObject.Find ("paintcolors").GetComponent<paintcolors> ().defaultmusta, GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor9 };
								respawn.GetComponent<Renderer> ().materials = materialus;
							} else if (colornumber == 10) {
								Material[] materialus = { GameObject.Find ("paintcolors").GetComponent<paintcolors> ().reff, GameObject.Find ("paintcolors").GetComponent<paintcolors> ().defaultmusta, GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor10 };
								respawn.GetComponent<Renderer> ().materials = materialus;
							} else if (colornumber == 11) {
								Material[] materialus = { GameObject.Find ("paintcolors").GetComponent<paintcolors> ().reff, GameObject.Find ("paintcolors").GetComponent<paintcolors> ().defaultmusta, GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor11 };
								respawn.GetComponent<Renderer> ().materials = materialus;
							}

						}
						// A separate if rather than an else, but the two name tests are exclusive,
						// so each object takes exactly one of the two paths. "Steer" gets two
						// slots: reff first, then the chosen color. For example, colornumber 7
						// gives {reff, rimcolor7}.
						if (respawn.gameObject.name == "Steer") {
							if (colornumber == 1) {
								Material[] materialus = { GameObject.Find ("paintcolors").GetComponent<paintcolors> ().reff, GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor1 };
								respawn.GetComponent<Renderer> ().materials = materialus;
							} else if (colornumber == 2) {
								Material[] materialus = { GameObject.Find ("paintcolors").GetComponent<paintcolors> ().reff, GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor2 };
								respawn.GetComponent<Renderer> ().materials = materialus;
							} else if (colornumber == 3) {
								Material[] materialus = { GameObject.Find ("paintcolors").GetComponent<paintcolors> ().reff, GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor3 };
								respawn.GetComponent<Renderer> ().materials = materialus;
							} else if (colornumber == 4) {
								Material[] materialus = { GameObject.Find ("paintcolors").GetComponent<paintcolors> ().reff, GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor4 };
								respawn.GetComponent<Renderer> ().materials = materialus;
							} else if (colornumber == 5) {
								Material[] materialus = { GameObject.Find ("paintcolors").GetComponent<paintcolors> ().reff, GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor5 };
								respawn.GetComponent<Renderer> ().materials = materialus;
							} else if (colornumber == 6) {
								Material[] materialus = { GameObject.Find ("paintcolors").GetComponent<paintcolors> ().reff, GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor6 };
								respawn.GetComponent<Renderer> ().materials = materialus;
							} else if (colornumber == 7) {
								Material[] materialus = { GameObject.Find ("paintcolors").GetComponent<paintcolors> ().reff, GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor7 };
								respawn.GetComponent<Renderer> ().materials = materialus;
							} else if (colornumber == 8) {
								Material[] materialus = { GameObject.Find ("paintcolors").GetComponent<paintcolors> ().reff, GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor8 };
								respawn.GetComponent<Renderer> ().materials = materialus;
							} else if (colornumber == 9) {
								Material[] materialus = { GameObject.Find ("paintcolors").GetComponent<paintcolors> ().reff, GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor9 };
								respawn.GetComponent<Renderer> ().materials = materialus;
							} else if (colornumber == 10) {
								Material[] materialus = { GameObject.Find ("paintcolors").GetComponent<paintcolors> ().reff, GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor10 };
								respawn.GetComponent<Renderer> ().materials = materialus;
							} else if (colornumber == 11) {
								Material[] materialus = { GameObject.Find ("paintcolors").GetComponent<paintcolors> ().reff, GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor11 };
								respawn.GetComponent<Renderer> ().materials = materialus;
							}
							
						}
					} else {
						// When mopo is not 6, every body object, including "Steer", is given the
						// single chosen material through the material property instead of an
						// array.
						if (colornumber == 1) {
							respawn.GetComponent<Renderer> ().material = GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor1;
						} else if (colornumber == 2) {
							respawn.GetComponent<Renderer> ().material = GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor2;
						} else if (colornumber == 3) {
							respawn.GetComponent<Renderer> ().material = GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor3;
						} else if (colornumber == 4) {
							respawn.GetComponent<Renderer> ().material = GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor4;
						} else if (colornumber == 5) {
							respawn.GetComponent<Renderer> ().material = GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor5;
						} else if (colornumber == 6) {
							respawn.GetComponent<Renderer> ().material = GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor6;
						} else if (colornumber == 7) {
							respawn.GetComponent<Renderer> ().material = GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor7;
						} else if (colornumber == 8) {
							respawn.GetComponent<Renderer> ().material = GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor8;
						} else if (colornumber == 9) {
							respawn.GetComponent<Renderer> ().material = GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor9;
						} else if (colornumber == 10) {
							respawn.GetComponent<Renderer> ().material = GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor10;
						} else if (colornumber == 11) {
							respawn.GetComponent<Renderer> ().material = GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor11;
						}
					}
				}
			}
			// Runs whether or not anything was painted, so 12 and out-of-range numbers are stored
			// too. savedbody is written before paint1 is called, and paint1 receives the same
			// number.
			GameObject.Find ("savepaintbutton").GetComponent<savepaint> ().savedbody = colornumber;
			GameObject.Find ("savepaintbutton").GetComponent<savepaint> ().paint1 (colornumber);
		} else if (isrim == 2) {
			// Chassis branch. Objects tagged "chassis" are painted, then the number is stored as
			// savedchassis.
			respawns = GameObject.FindGameObjectsWithTag ("chassis");
			// As in the body branch, 12 skips only the painting, not the save that follows.
			if (colornumber != 12) {
				foreach (GameObject respawn in respawns) {
					if (GameObject.Find ("renderplace").GetComponent<rendercamera> ().mopo == 6) {
						// With mopo 6, the object named "crossirunko" gets a two-slot array
						// holding the chosen material in both slots, so both of its submeshes
						// match. For example, colornumber 9 gives {rimcolor9, rimcolor9}.
						if (respawn.gameObject.name == "crossirunko") {
							if (colornumber == 1) {
								Material[] materialus = { GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor1, GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor1 };
								respawn.GetComponent<Renderer> ().materials = materialus;
							} else if (colornumber == 2) {
								Material[] materialus = { GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor2, GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor2 };
								respawn.GetComponent<Renderer> ().materials = materialus;
							} else if (colornumber == 3) {
								Material[] materialus = { GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor3, GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor3 };
								respawn.GetComponent<Renderer> ().materials = materialus;
							} else if (colornumber == 4) {
								Material[] materialus = { GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor4, GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor4 };
								respawn.GetComponent<Renderer> ().materials = materialus;
							} else if (colornumber == 5) {
								Material[] materialus = { GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor5, GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor5 };
								respawn.GetComponent<Renderer> ().materials = materialus;
							} else if (colornumber == 6) {
								Material[] materialus = { GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor6, GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor6 };
								respawn.GetComponent<Renderer> ().materials = materialus;
							} else if (colornumber == 7) {
								Material[] materialus = { GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor7, GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor7 };
								respawn.GetComponent<Renderer> ().materials = materialus;
							} else if (colornumber == 8) {
								Material[] materialus = { GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor8, GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor8 };
								respawn.GetComponent<Renderer> ().materials = materialus;
							} else if (colornumber == 9) {

								Material[] materialus = { GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor9, GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor9 };
								respawn.GetComponent<Renderer> ().materials = materialus;
							} else if (colornumber == 10) {
								Material[] materialus = { GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor10, GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor10 };
								respawn.GetComponent<Renderer> ().materials = materialus;
							} else if (colornumber == 11) {
								Material[] materialus = { GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor11, GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor11 };
								respawn.GetComponent<Renderer> ().materials = materialus;
							}
						} else {
							// Any chassis object not named "crossirunko" gets the chosen material
							// as a single assignment, even when mopo is 6.
							if (colornumber == 1) {
								respawn.GetComponent<Renderer> ().material = GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor1;
							} else if (colornumber == 2) {
								respawn.GetComponent<Renderer> ().material = GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor2;
							} else if (colornumber == 3) {
								respawn.GetComponent<Renderer> ().material = GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor3;
							} else if (colornumber == 4) {
								respawn.GetComponent<Renderer> ().material = GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor4;
							} else if (colornumber == 5) {
								respawn.GetComponent<Renderer> ().material = GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor5;
							} else if (colornumber == 6) {
								respawn.GetComponent<Renderer> ().material = GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor6;
							} else if (colornumber == 7) {
								respawn.GetComponent<Renderer> ().material = GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor7;
							} else if (colornumber == 8) {
								respawn.GetComponent<Renderer> ().material = GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor8;
							} else if (colornumber == 9) {
								respawn.GetComponent<Renderer> ().material = GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor9;
							} else if (colornumber == 10) {
								respawn.GetComponent<Renderer> ().material = GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor10;
							} else if (colornumber == 11) {
								respawn.GetComponent<Renderer> ().material = GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor11;
							}
						}
					} else if (colornumber == 1) {
						// Reached only when mopo is not 6. This colornumber chain is attached
						// directly to the mopo test as else-if cases, so every chassis object,
						// "crossirunko" included, gets one material here.
						respawn.GetComponent<Renderer> ().material = GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor1;
					} else if (colornumber == 2) {
						respawn.GetComponent<Renderer> ().material = GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor2;
					} else if (colornumber == 3) {
						respawn.GetComponent<Renderer> ().material = GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor3;
					} else if (colornumber == 4) {
						respawn.GetComponent<Renderer> ().material = GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor4;
					} else if (colornumber == 5) {
						respawn.GetComponent<Renderer> ().material = GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor5;
					} else if (colornumber == 6) {
						respawn.GetComponent<Renderer> ().material = GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor6;
					} else if (colornumber == 7) {
						respawn.GetComponent<Renderer> ().material = GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor7;
					} else if (colornumber == 8) {
						respawn.GetComponent<Renderer> ().material = GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor8;
					} else if (colornumber == 9) {
						respawn.GetComponent<Renderer> ().material = GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor9;
					} else if (colornumber == 10) {
						respawn.GetComponent<Renderer> ().material = GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor10;
					} else if (colornumber == 11) {
						respawn.GetComponent<Renderer> ().material = GameObject.Find ("paintcolors").GetComponent<paintcolors> ().rimcolor11;
					}
				}
			}
			// Same save pattern as the body branch, but the number goes into savedchassis and
			// paint3 is called. The paint method number does not follow isrim: body uses paint1,
			// rim uses paint2 and chassis uses paint3.
			GameObject.Find ("savepaintbutton").GetComponent<savepaint> ().savedchassis = colornumber;
			GameObject.Find ("savepaintbutton").GetComponent<savepaint> ().paint3 (colornumber);
		} else {




			// Rim branch, taken for any isrim other than 0 or 2. It has no colornumber 12 guard
			// and no mopo test. Every object tagged "rim" gets one material, and 12 or any
			// out-of-range number matches no case and changes nothing.
			respawns = GameObject.FindGameObjectsWithTag ("rim");
			foreach (GameObject respawn in respawns) {
				if (colornumber == 1) {
					// Assigning through the material property gives the renderer the chosen
					// material. The choice is the same for every object in the loop, since
					// colornumber does not change during the call.
					respawn.GetComponent <Renderer>().material = GameObject.Find("paintcolors").GetComponent <paintcolors>().rimcolor1;
				} else if (colornumber == 2) {
					respawn.GetComponent <Renderer>().material = GameObject.Find("paintcolors").GetComponent <paintcolors>().rimcolor2;
				} else if (colornumber == 3) {
					respawn.GetComponent <Renderer>().material = GameObject.Find("paintcolors").GetComponent <paintcolors>().rimcolor3;
				} else if (colornumber == 4) {
					respawn.GetComponent <Renderer>().material = GameObject.Find("paintcolors").GetComponent <paintcolors>().rimcolor4;
				} else if (colornumber == 5) {
					respawn.GetComponent <Renderer>().material = GameObject.Find("paintcolors").GetComponent <paintcolors>().rimcolor5;
				} else if (colornumber == 6) {
					respawn.GetComponent <Renderer>().material = GameObject.Find("paintcolors").GetComponent <paintcolors>().rimcolor6;
				} else if (colornumber == 7) {
					respawn.GetComponent <Renderer>().material = GameObject.Find("paintcolors").GetComponent <paintcolors>().rimcolor7;
				} else if (colornumber == 8) {
					respawn.GetComponent <Renderer>().material = GameObject.Find("paintcolors").GetComponent <paintcolors>().rimcolor8;
				} else if (colornumber == 9) {
					respawn.GetComponent <Renderer>().material = GameObject.Find("paintcolors").GetComponent <paintcolors>().rimcolor9;
				} else if (colornumber == 10) {
					respawn.GetComponent <Renderer>().material = GameObject.Find("paintcolors").GetComponent <paintcolors>().rimcolor10;
				} else if (colornumber == 11) {
					respawn.GetComponent <Renderer>().material = GameObject.Find("paintcolors").GetComponent <paintcolors>().rimcolor11;
				}
			}




			// Stores the number as savedrim and passes it to paint2. As in the other branches,
			// this runs even when no material was changed.
			GameObject.Find ("savepaintbutton").GetComponent<savepaint> ().savedrim = colornumber;
			GameObject.Find ("savepaintbutton").GetComponent<savepaint> ().paint2 (colornumber);
		}
	}
}
