/*
 * Places an opponent bike model in the scene, then dresses it up in two delayed passes, all driven
 * by per-challenge data held in parallel arrays. spawnenemy removes any object named vastusmopo
 * and takes the stored maa value minus one as the challenge index. When isgarage is 1 it spawns
 * the bike chosen by moponumero at opponentmopedplace and updates the opponent label through
 * calculation; otherwise it spawns the bike named by enemybiketype and parents it under
 * enemyplacee. It then messages tuunaagarages, which waits 0.1 seconds, paints every
 * vastusbody-tagged renderer from the color table, and messages tuunaagarages2, which waits again
 * and switches the visible rim, chassis, motor, nitro and turbo parts. Each step re-reads maa, so
 * all steps agree only while that stored value stays the same across the whole chain.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
/// <summary>
/// The component receives the tuunaagarages and tuunaagarages2 messages sent from its own methods,
/// because SendMessage targets only the components of this same GameObject.
/// </summary>
public class enemyspawn : MonoBehaviour
{
    /// <summary>
    /// Bike type index from 0 to 11, which picks both the prefab and the label text. In garage mode
    /// it is set from outside this class; otherwise spawnenemy overwrites it with enemybiketype for
    /// the current challenge. Values outside 0 to 11 spawn nothing and leave the label unchanged.
    /// </summary>
    public int moponumero;
    /// <summary>
    /// Zero-based challenge index, recomputed as the stored maa value minus one before every use.
    /// It indexes all the per-challenge arrays below, so maa must lie between 1 and the array
    /// length, 500 by default, or the array reads throw.
    /// </summary>
    public int challengenumber;
    /// <summary>
    /// Holds the result of the latest FindGameObjectsWithTag call and is reassigned on every paint
    /// pass rather than added to.
    /// </summary>
    public GameObject[] respawns;
    public int rank;
      /// <summary>
      /// Per-challenge tables, each indexed by challengenumber. enemybiketype picks the bike
      /// outside the garage, color picks a paint, and rims, chasis, motor, nitro and turbo pick
      /// which child part is shown. Because the fields are public, values set in the Unity
      /// inspector replace these 500-element defaults.
      /// </summary>
      public int[] enemybiketype = new int[500];
    public int[] color = new int[500];
    public int[] rims = new int[500];
    public int[] motor = new int[500];
    public int[] chasis = new int[500];
    public int[] nitro = new int[500];
    public int[] turbo = new int[500];
    /// <summary>
    /// Mode switch. 1 selects the garage path: moponumero, opponentmopedplace, paints from
    /// sliderpaintchange, plus nitro and turbo parts. Any other value selects the race-side path:
    /// enemybiketype, enemyplacee and paints from bikespawn.
    /// </summary>
    public int isgarage = 1;
    /// <summary>
    /// Opponent name placed before the bike description in the label. Inside this class the
    /// identifier refers to this field, not to the GameObject's own name.
    /// </summary>
    public string name = "";
    // Start is called before the first frame update
    void Start()
    {
        // The challenge index is primed at startup only when isgarage is 0. spawnenemy recomputes
        // it anyway, so this affects only reads of challengenumber made before the first spawn.
        if(isgarage == 0){
	    	challengenumber = PlayerPrefs.GetInt("maa");
	    	challengenumber = challengenumber-1;
	    }
    }

 /// <summary>
 /// Writes the opponent label as name, a line break, then the description for moponumero. For
 /// example, moponumero 3 gives a second line reading Street Bike 600cc. It looks up
 /// opponentnametext by name on every call, so that object must be active and carry a Text
 /// component.
 /// </summary>
 public void calculation(){
   // Checks each type in turn and only the matching branch writes, so a value outside 0 to 11
   // leaves the previous label text in place.
   if( moponumero == 0 ){
					GameObject.Find("opponentnametext").GetComponent<Text>().text = name+"\nSmall Moped";
		} else if( moponumero == 1 ){
					GameObject.Find("opponentnametext").GetComponent<Text>().text = name+"\nBig Moped";
		} else if( moponumero == 2 ){
					GameObject.Find("opponentnametext").GetComponent<Text>().text = name+"\nStreet Bike 125cc";
		} else if( moponumero == 3 ){
					GameObject.Find("opponentnametext").GetComponent<Text>().text = name+"\nStreet Bike 600cc";
		} else if( moponumero == 4 ){
					GameObject.Find("opponentnametext").GetComponent<Text>().text = name+"\nFighter 750cc";
		} else if( moponumero == 5 ){
					GameObject.Find("opponentnametext").GetComponent<Text>().text = name+"\nSuper Bike 1000cc";
		} else if( moponumero == 6 ){
					GameObject.Find("opponentnametext").GetComponent<Text>().text = name+"\nStreet Bike 1300cc";
		} else if( moponumero == 7 ){
					GameObject.Find("opponentnametext").GetComponent<Text>().text = name+"\nDragster";
		} else if( moponumero == 8 ){
					GameObject.Find("opponentnametext").GetComponent<Text>().text = name+"\nScooter";
		} else if( moponumero == 9 ){
					GameObject.Find("opponentnametext").GetComponent<Text>().text = name+"\nTurbine Bike";
		} else if( moponumero == 10 ){
					GameObject.Find("opponentnametext").GetComponent<Text>().text = name+"\nOld scooter";
		} else if( moponumero == 11 ){
					GameObject.Find("opponentnametext").GetComponent<Text>().text = name+"\nFighter 1300cc";
		}
 }
  /// <summary>
  /// Entry point for showing an opponent. It removes the previous model, spawns a fresh one for the
  /// current mode, and starts the paint-and-parts chain by message. Each spawned model is named
  /// vastusmopo so that the next call can find and remove it.
  /// </summary>
  public void spawnenemy(){
  	// Destroy takes effect at the end of the frame, so the old model exists alongside the new one
  	// until then. The empty catch swallows any exception from the lookup or destroy, so spawning
  	// continues when there is nothing to remove.
  	try{
		Destroy(GameObject.Find("vastusmopo"));
		}catch{
		}
		// A stored maa of 1 maps to index 0; for example, a stored 351 gives challengenumber 350.
		challengenumber = PlayerPrefs.GetInt("maa");
		challengenumber = challengenumber-1;
    // Garage path. The prefab is chosen by moponumero as already set, placed at opponentmopedplace
    // and turned 90 degrees about Y. It is not parented, so it keeps its world position even if
    // opponentmopedplace later moves.
    if(isgarage == 1){
				// Type 0 alone is shifted 0.4 units along negative X from the anchor; every other
				// garage type sits exactly on it.
				if(  moponumero == 0 ){
					// The Canvas position and rotation passed to Instantiate are only starting
					// values; the next two lines replace both.
					GameObject moppo = Instantiate(Resources.Load("vastusmankirender"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
					moppo.transform.position = GameObject.Find("opponentmopedplace").transform.position + new Vector3(-0.4f, 0, 0);
					// The object has no parent at this point, so setting local Euler angles here
					// sets its world rotation too.
					moppo.transform.localEulerAngles = new Vector3(0, 90, 0);
					moppo.name = "vastusmopo";
					// Sets pyorii to 1 on the renderpyoritys component of the spawned root. Every
					// garage branch does this, and the race-side branches do not.
					moppo.GetComponent<renderpyoritys>().pyorii = 1;
				} else if( moponumero == 1 ){
					GameObject moppo = Instantiate(Resources.Load("vastusmoporender"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
					moppo.transform.position = GameObject.Find("opponentmopedplace").transform.position;
					moppo.transform.localEulerAngles = new Vector3(0, 90, 0);
					moppo.name = "vastusmopo";
					moppo.GetComponent<renderpyoritys>().pyorii = 1;
				} else if( moponumero == 2 ){
					GameObject moppo = Instantiate(Resources.Load("vastuskevarirender"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
					moppo.transform.position = GameObject.Find("opponentmopedplace").transform.position;
					moppo.transform.localEulerAngles = new Vector3(0, 90, 0);
					moppo.name = "vastusmopo";
					moppo.GetComponent<renderpyoritys>().pyorii = 1;
				} else if( moponumero == 3 ){
					GameObject moppo = Instantiate(Resources.Load("vastus600render"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
					moppo.transform.position = GameObject.Find("opponentmopedplace").transform.position;
					moppo.transform.localEulerAngles = new Vector3(0, 90, 0);
					moppo.name = "vastusmopo";
					moppo.GetComponent<renderpyoritys>().pyorii = 1;
				} else if( moponumero == 4 ){
					GameObject moppo = Instantiate(Resources.Load("vastusfighterrender"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
					moppo.transform.position = GameObject.Find("opponentmopedplace").transform.position;
					moppo.transform.localEulerAngles = new Vector3(0, 90, 0);
					moppo.name = "vastusmopo";
					moppo.GetComponent<renderpyoritys>().pyorii = 1;
				} else if( moponumero == 5 ){
					GameObject moppo = Instantiate(Resources.Load("vastusr1render"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
					moppo.transform.position = GameObject.Find("opponentmopedplace").transform.position;
					moppo.transform.localEulerAngles = new Vector3(0, 90, 0);
					moppo.name = "vastusmopo";
					moppo.GetComponent<renderpyoritys>().pyorii = 1;
				} else if( moponumero == 6 ){
					GameObject moppo = Instantiate(Resources.Load("vastusbusarender"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
					moppo.transform.position = GameObject.Find("opponentmopedplace").transform.position;
					moppo.transform.localEulerAngles = new Vector3(0, 90, 0);
					moppo.name = "vastusmopo";
					moppo.GetComponent<renderpyoritys>().pyorii = 1;
				} else if( moponumero == 7 ){
					GameObject moppo = Instantiate(Resources.Load("vastusdragrender"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
					moppo.transform.position = GameObject.Find("opponentmopedplace").transform.position;
					moppo.transform.localEulerAngles = new Vector3(0, 90, 0);
					moppo.name = "vastusmopo";
					moppo.GetComponent<renderpyoritys>().pyorii = 1;
				} else if( moponumero == 8 ){
					GameObject moppo = Instantiate(Resources.Load("vastusskootterirender"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
					moppo.transform.position = GameObject.Find("opponentmopedplace").transform.position;
					moppo.transform.localEulerAngles = new Vector3(0, 90, 0);
					moppo.name = "vastusmopo";
					moppo.GetComponent<renderpyoritys>().pyorii = 1;
				} else if( moponumero == 9 ){
					GameObject moppo = Instantiate(Resources.Load("vastusturbinerender"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
					moppo.transform.position = GameObject.Find("opponentmopedplace").transform.position;
					moppo.transform.localEulerAngles = new Vector3(0, 90, 0);
					moppo.name = "vastusmopo";
					moppo.GetComponent<renderpyoritys>().pyorii = 1;
				} else if( moponumero == 10 ){
					GameObject moppo = Instantiate(Resources.Load("vastusskootteri2render"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
					moppo.transform.position = GameObject.Find("opponentmopedplace").transform.position;
					moppo.transform.localEulerAngles = new Vector3(0, 90, 0);
					moppo.name = "vastusmopo";
					moppo.GetComponent<renderpyoritys>().pyorii = 1;
				} else if( moponumero == 11 ){
					GameObject moppo = Instantiate(Resources.Load("vastusfighter2render"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
					moppo.transform.position = GameObject.Find("opponentmopedplace").transform.position;
					moppo.transform.localEulerAngles = new Vector3(0, 90, 0);
					moppo.name = "vastusmopo";
					moppo.GetComponent<renderpyoritys>().pyorii = 1;
		}
		// Runs after the branch chain whatever moponumero was, but calculation changes the label
		// only for types 0 to 11.
		calculation();
		} else {
			
		// Race-side path. The bike type comes from the challenge table instead of moponumero, and
		// it is written back so moponumero matches the bike actually shown.
		challengenumber = PlayerPrefs.GetInt("maa");
		challengenumber = challengenumber-1;
		// Unless the table was assigned, every slot defaults to 0, so an unset challenge shows the
		// type 0 bike.
		moponumero = enemybiketype[challengenumber];
		// Race-side placement is enemyplacee plus an X offset that depends on the type and on
		// whether challengenumber is between 300 and 399. Type 0 always gets 0.3. Types 8 and 10
		// get 0.5 inside that range and 0.3 outside it. Every other type gets 0.99 inside it and
		// 0.5 outside. For example, at challengenumber 350, type 4 lands 0.99 along X from the
		// anchor and type 8 lands 0.5.
		if(  moponumero == 0 ){
					GameObject moppo = Instantiate(Resources.Load("vastusmankirender"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
					moppo.transform.position = GameObject.Find("enemyplacee").transform.position+ new Vector3(0.3f, 0, 0);
					moppo.transform.localEulerAngles = new Vector3(0, 90, 0);
					moppo.name = "vastusmopo";
					// Parenting after placement keeps the world position and rotation just set,
					// and from then on the model follows enemyplacee.
					moppo.transform.parent = GameObject.Find("enemyplacee").transform;
				}
		else if( moponumero == 1 ){
			
					GameObject moppo = Instantiate(Resources.Load("vastusmoporender"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
					moppo.transform.position = GameObject.Find("enemyplacee").transform.position + new Vector3(0.5f, 0, 0);
					moppo.transform.localEulerAngles = new Vector3(0, 90, 0);
					moppo.name = "vastusmopo";
					moppo.transform.parent = GameObject.Find("enemyplacee").transform;
					
				// Type 1 first takes the 0.5 offset and is moved again here if the index is in
				// range. Because it is already parented, setting its world position keeps it
				// attached to enemyplacee.
				if(challengenumber > 299 && challengenumber <400){
					 moppo.transform.position = GameObject.Find("enemyplacee").transform.position + new Vector3(0.99f, 0, 0);
				}
				} else if( moponumero == 2 ){
					GameObject moppo = Instantiate(Resources.Load("vastuskevarirender"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
			if(challengenumber > 299 && challengenumber <400){
				 moppo.transform.position = GameObject.Find("enemyplacee").transform.position + new Vector3(0.99f, 0, 0);
			} else {
				 moppo.transform.position = GameObject.Find("enemyplacee").transform.position + new Vector3(0.5f, 0, 0);
			}
					moppo.transform.localEulerAngles = new Vector3(0, 90, 0);
					moppo.name = "vastusmopo";
					moppo.transform.parent = GameObject.Find("enemyplacee").transform;
				} else if( moponumero == 3 ){
					GameObject moppo = Instantiate(Resources.Load("vastus600render"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
					if(challengenumber > 299 && challengenumber <400){
				 moppo.transform.position = GameObject.Find("enemyplacee").transform.position + new Vector3(0.99f, 0, 0);
			} else {
				 moppo.transform.position = GameObject.Find("enemyplacee").transform.position + new Vector3(0.5f, 0, 0);
			}
					moppo.transform.localEulerAngles = new Vector3(0, 90, 0);
					moppo.name = "vastusmopo";
					moppo.transform.parent = GameObject.Find("enemyplacee").transform;
				} else if( moponumero == 4 ){
					GameObject moppo = Instantiate(Resources.Load("vastusfighterrender"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
					if(challengenumber > 299 && challengenumber <400){
				 moppo.transform.position = GameObject.Find("enemyplacee").transform.position + new Vector3(0.99f, 0, 0);
			} else {
				 moppo.transform.position = GameObject.Find("enemyplacee").transform.position + new Vector3(0.5f, 0, 0);
			}
					moppo.transform.localEulerAngles = new Vector3(0, 90, 0);
					moppo.name = "vastusmopo";
					moppo.transform.parent = GameObject.Find("enemyplacee").transform;
				} else if( moponumero == 5 ){
					GameObject moppo = Instantiate(Resources.Load("vastusr1render"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
					if(challengenumber > 299 && challengenumber <400){
				 moppo.transform.position = GameObject.Find("enemyplacee").transform.position + new Vector3(0.99f, 0, 0);
			} else {
				 moppo.transform.position = GameObject.Find("enemyplacee").transform.position + new Vector3(0.5f, 0, 0);
			}
					moppo.transform.localEulerAngles = new Vector3(0, 90, 0);
					moppo.name = "vastusmopo";
					moppo.transform.parent = GameObject.Find("enemyplacee").transform;
				} else if( moponumero == 6 ){
					GameObject moppo = Instantiate(Resources.Load("vastusbusarender"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
					if(challengenumber > 299 && challengenumber <400){
				 moppo.transform.position = GameObject.Find("enemyplacee").transform.position + new Vector3(0.99f, 0, 0);
			} else {
				 moppo.transform.position = GameObject.Find("enemyplacee").transform.position + new Vector3(0.5f, 0, 0);
			}
					moppo.transform.localEulerAngles = new Vector3(0, 90, 0);
					moppo.name = "vastusmopo";
					moppo.transform.parent = GameObject.Find("enemyplacee").transform;
				} else if( moponumero == 7 ){
					GameObject moppo = Instantiate(Resources.Load("vastusdragrender"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
					if(challengenumber > 299 && challengenumber <400){
				 moppo.transform.position = GameObject.Find("enemyplacee").transform.position + new Vector3(0.99f, 0, 0);
			} else {
				 moppo.transform.position = GameObject.Find("enemyplacee").transform.position + new Vector3(0.5f, 0, 0);
			}
					moppo.transform.localEulerAngles = new Vector3(0, 90, 0);
					moppo.name = "vastusmopo";
					moppo.transform.parent = GameObject.Find("enemyplacee").transform;
				} else if( moponumero == 8 ){
					GameObject moppo = Instantiate(Resources.Load("vastusskootterirender"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
					if(challengenumber > 299 && challengenumber <400){
				 // Types 8 and 10 use smaller offsets than the other types: 0.5 inside the 300 to
				 // 399 range and 0.3 elsewhere.
				 moppo.transform.position = GameObject.Find("enemyplacee").transform.position + new Vector3(0.5f, 0, 0);
			} else {
				 moppo.transform.position = GameObject.Find("enemyplacee").transform.position + new Vector3(0.3f, 0, 0);
			}
					moppo.transform.localEulerAngles = new Vector3(0, 90, 0);
					moppo.name = "vastusmopo";
					moppo.transform.parent = GameObject.Find("enemyplacee").transform;
				} else if( moponumero == 9 ){
					GameObject moppo = Instantiate(Resources.Load("vastusturbinerender"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
					if(challengenumber > 299 && challengenumber <400){
				 moppo.transform.position = GameObject.Find("enemyplacee").transform.position + new Vector3(0.99f, 0, 0);
			} else {
				 moppo.transform.position = GameObject.Find("enemyplacee").transform.position + new Vector3(0.5f, 0, 0);
			}
					moppo.transform.localEulerAngles = new Vector3(0, 90, 0);
					moppo.name = "vastusmopo";
					moppo.transform.parent = GameObject.Find("enemyplacee").transform;
					// Only for type 9 outside the garage, this calls activatee on the
					// turbinevarikko component of the model's first child, so the prefab must keep
					// that component on child index 0.
					moppo.transform.GetChild(0).GetComponent<turbinevarikko>().activatee();
				} else if( moponumero == 10 ){
					GameObject moppo = Instantiate(Resources.Load("vastusskootteri2render"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
					if(challengenumber > 299 && challengenumber <400){
				 moppo.transform.position = GameObject.Find("enemyplacee").transform.position + new Vector3(0.5f, 0, 0);
			} else {
				 moppo.transform.position = GameObject.Find("enemyplacee").transform.position + new Vector3(0.3f, 0, 0);
			}
					moppo.transform.localEulerAngles = new Vector3(0, 90, 0);
					moppo.name = "vastusmopo";
					moppo.transform.parent = GameObject.Find("enemyplacee").transform;
				} else if( moponumero == 11 ){
					GameObject moppo = Instantiate(Resources.Load("vastusfighter2render"), GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation) as GameObject;
					if(challengenumber > 299 && challengenumber <400){
				 moppo.transform.position = GameObject.Find("enemyplacee").transform.position + new Vector3(0.99f, 0, 0);
			} else {
				 moppo.transform.position = GameObject.Find("enemyplacee").transform.position + new Vector3(0.5f, 0, 0);
			}
					moppo.transform.localEulerAngles = new Vector3(0, 90, 0);
					moppo.name = "vastusmopo";
					moppo.transform.parent = GameObject.Find("enemyplacee").transform;
		}
		
		} 
		// SendMessage calls tuunaagarages on every component of this GameObject that defines it.
		// Because that method returns IEnumerator, Unity runs it as a coroutine, so painting
		// happens after spawnenemy has returned.
		SendMessage("tuunaagarages");
		
  }
  
  /// <summary>
  /// First delayed pass, which paints the opponent. A color of 1 to 15 selects specialpaint1 to
  /// specialpaint15, and any other value, including 0 and negatives, selects specialpaint16.
  /// Materials come from the sliderpaintchange on savepaintbutton in the garage and from the
  /// bikespawn component on the bikespawn object otherwise. Every object tagged vastusbody in the
  /// scene is repainted, not only the parts of the new model.
  /// </summary>
  public IEnumerator tuunaagarages() {

        // Resuming at least one frame later means the Destroy issued in spawnenemy has completed,
        // so the tag search below no longer returns the removed model's parts.
        yield return new WaitForSeconds(0.1f);
		// Read again after the wait, so the index used is whatever maa holds when the wait ends.
		challengenumber = PlayerPrefs.GetInt("maa");
		challengenumber = challengenumber-1;
		 if(isgarage == 1){
  		// Each tagged object must have a Renderer. A null from GetComponent throws, which ends
  		// this pass, and tuunaagarages2 is then never messaged.
  		if(color[challengenumber] == 1 ){
			respawns = GameObject.FindGameObjectsWithTag("vastusbody");

			foreach (GameObject respawn in respawns)
{
// savepaintbutton is looked up again for each object, so it must stay active for the whole loop.
respawn.GetComponent<Renderer>().material = GameObject.Find("savepaintbutton").GetComponent<sliderpaintchange>().specialpaint1;
}
		}else if(color[challengenumber] == 2 ){
			respawns = GameObject.FindGameObjectsWithTag("vastusbody");
			foreach (GameObject respawn in respawns)
{
respawn.GetComponent<Renderer>().material = GameObject.Find("savepaintbutton").GetComponent<sliderpaintchange>().specialpaint2;
}
		} else if(color[challengenumber] == 3 ){
			respawns = GameObject.FindGameObjectsWithTag("vastusbody");
			foreach (GameObject respawn in respawns)
{
respawn.GetComponent<Renderer>().material = GameObject.Find("savepaintbutton").GetComponent<sliderpaintchange>().specialpaint3;
}
		} else if(color[challengenumber] == 4 ){
			respawns = GameObject.FindGameObjectsWithTag("vastusbody");
			foreach (GameObject respawn in respawns)
{
respawn.GetComponent<Renderer>().material = GameObject.Find("savepaintbutton").GetComponent<sliderpaintchange>().specialpaint4;
}
		} else if(color[challengenumber] == 5 ){
			respawns = GameObject.FindGameObjectsWithTag("vastusbody");
			foreach (GameObject respawn in respawns)
{
respawn.GetComponent<Renderer>().material = GameObject.Find("savepaintbutton").GetComponent<sliderpaintchange>().specialpaint5;
}
		}else if(color[challengenumber] == 6 ){
			respawns = GameObject.FindGameObjectsWithTag("vastusbody");
			foreach (GameObject respawn in respawns)
{
respawn.GetComponent<Renderer>().material = GameObject.Find("savepaintbutton").GetComponent<sliderpaintchange>().specialpaint6;
}
		} else if(color[challengenumber] == 7 ){
			respawns = GameObject.FindGameObjectsWithTag("vastusbody");
			foreach (GameObject respawn in respawns)
{
respawn.GetComponent<Renderer>().material = GameObject.Find("savepaintbutton").GetComponent<sliderpaintchange>().specialpaint7;
}
		} else if(color[challengenumber] == 8 ){
			respawns = GameObject.FindGameObjectsWithTag("vastusbody");
			foreach (GameObject respawn in respawns)
{
respawn.GetComponent<Renderer>().material = GameObject.Find("savepaintbutton").GetComponent<sliderpaintchange>().specialpaint8;
}
		} else if(color[challengenumber] == 9 ){
			respawns = GameObject.FindGameObjectsWithTag("vastusbody");
			foreach (GameObject respawn in respawns)
{
respawn.GetComponent<Renderer>().material = GameObject.Find("savepaintbutton").GetComponent<sliderpaintchange>().specialpaint9;
}
		}else if(color[challengenumber] == 10 ){
			respawns = GameObject.FindGameObjectsWithTag("vastusbody");
			foreach (GameObject respawn in respawns)
{
respawn.GetComponent<Renderer>().material = GameObject.Find("savepaintbutton").GetComponent<sliderpaintchange>().specialpaint10;
}
		} else if(color[challengenumber] == 11 ){
			respawns = GameObject.FindGameObjectsWithTag("vastusbody");
			foreach (GameObject respawn in respawns)
{
respawn.GetComponent<Renderer>().material = GameObject.Find("savepaintbutton").GetComponent<sliderpaintchange>().specialpaint11;
}
		} else if(color[challengenumber] == 12 ){
			respawns = GameObject.FindGameObjectsWithTag("vastusbody");
			foreach (GameObject respawn in respawns)
{
respawn.GetComponent<Renderer>().material = GameObject.Find("savepaintbutton").GetComponent<sliderpaintchange>().specialpaint12;
}
		} else if(color[challengenumber] == 13 ){
			respawns = GameObject.FindGameObjectsWithTag("vastusbody");
			foreach (GameObject respawn in respawns)
{
respawn.GetComponent<Renderer>().material = GameObject.Find("savepaintbutton").GetComponent<sliderpaintchange>().specialpaint13;
}
		} else if(color[challengenumber] == 14 ){
			respawns = GameObject.FindGameObjectsWithTag("vastusbody");
			foreach (GameObject respawn in respawns)
{
respawn.GetComponent<Renderer>().material = GameObject.Find("savepaintbutton").GetComponent<sliderpaintchange>().specialpaint14;
}
		} else if(color[challengenumber] == 15 ){
			respawns = GameObject.FindGameObjectsWithTag("vastusbody");
			foreach (GameObject respawn in respawns)
{
respawn.GetComponent<Renderer>().material = GameObject.Find("savepaintbutton").GetComponent<sliderpaintchange>().specialpaint15;
}
		} else {
			// Fallback for color values outside 1 to 15, so a table left at its default 0 paints
			// with specialpaint16.
			respawns = GameObject.FindGameObjectsWithTag("vastusbody");
			foreach (GameObject respawn in respawns)
{
respawn.GetComponent<Renderer>().material = GameObject.Find("savepaintbutton").GetComponent<sliderpaintchange>().specialpaint16;
}
		}}
		else {
			// Race-side painting uses the same 1 to 15 mapping with the 16th material as fallback,
			// reading the materials from the bikespawn component instead.
			if(color[challengenumber] == 1 ){
			respawns = GameObject.FindGameObjectsWithTag("vastusbody");
			foreach (GameObject respawn in respawns)
{
respawn.GetComponent<Renderer>().material = GameObject.Find("bikespawn").GetComponent<bikespawn>().specialpaint1;
}
		}else if(color[challengenumber] == 2 ){
			respawns = GameObject.FindGameObjectsWithTag("vastusbody");
			foreach (GameObject respawn in respawns)
{
respawn.GetComponent<Renderer>().material = GameObject.Find("bikespawn").GetComponent<bikespawn>().specialpaint2;
}
		} else if(color[challengenumber] == 3 ){
			respawns = GameObject.FindGameObjectsWithTag("vastusbody");
			foreach (GameObject respawn in respawns)
{
respawn.GetComponent<Renderer>().material = GameObject.Find("bikespawn").GetComponent<bikespawn>().specialpaint3;
}
		} else if(color[challengenumber] == 4 ){
			respawns = GameObject.FindGameObjectsWithTag("vastusbody");
			foreach (GameObject respawn in respawns)
{
respawn.GetComponent<Renderer>().material = GameObject.Find("bikespawn").GetComponent<bikespawn>().specialpaint4;
}
		} else if(color[challengenumber] == 5 ){
			respawns = GameObject.FindGameObjectsWithTag("vastusbody");
			foreach (GameObject respawn in respawns)
{
respawn.GetComponent<Renderer>().material = GameObject.Find("bikespawn").GetComponent<bikespawn>().specialpaint5;
}
		}else if(color[challengenumber] == 6 ){
			respawns = GameObject.FindGameObjectsWithTag("vastusbody");
			foreach (GameObject respawn in respawns)
{
respawn.GetComponent<Renderer>().material = GameObject.Find("bikespawn").GetComponent<bikespawn>().specialpaint6;
}
		} else if(color[challengenumber] == 7 ){
			respawns = GameObject.FindGameObjectsWithTag("vastusbody");
			foreach (GameObject respawn in respawns)
{
respawn.GetComponent<Renderer>().material = GameObject.Find("bikespawn").GetComponent<bikespawn>().specialpaint7;
}
		} else if(color[challengenumber] == 8 ){
			respawns = GameObject.FindGameObjectsWithTag("vastusbody");
			foreach (GameObject respawn in respawns)
{
respawn.GetComponent<Renderer>().material = GameObject.Find("bikespawn").GetComponent<bikespawn>().specialpaint8;
}
		} else if(color[challengenumber] == 9 ){
			respawns = GameObject.FindGameObjectsWithTag("vastusbody");
			foreach (GameObject respawn in respawns)
{
respawn.GetComponent<Renderer>().material = GameObject.Find("bikespawn").GetComponent<bikespawn>().specialpaint9;
}
		}else if(color[challengenumber] == 10 ){
			respawns = GameObject.FindGameObjectsWithTag("vastusbody");
			foreach (GameObject respawn in respawns)
{
respawn.GetComponent<Renderer>().material = GameObject.Find("bikespawn").GetComponent<bikespawn>().specialpaint10;
}
		} else if(color[challengenumber] == 11 ){
			respawns = GameObject.FindGameObjectsWithTag("vastusbody");
			foreach (GameObject respawn in respawns)
{
respawn.GetComponent<Renderer>().material = GameObject.Find("bikespawn").GetComponent<bikespawn>().specialpaint11;
}
		} else if(color[challengenumber] == 12 ){
			respawns = GameObject.FindGameObjectsWithTag("vastusbody");
			foreach (GameObject respawn in respawns)
{
respawn.GetComponent<Renderer>().material = GameObject.Find("bikespawn").GetComponent<bikespawn>().specialpaint12;
}
		} else if(color[challengenumber] == 13 ){
			respawns = GameObject.FindGameObjectsWithTag("vastusbody");
			foreach (GameObject respawn in respawns)
{
respawn.GetComponent<Renderer>().material = GameObject.Find("bikespawn").GetComponent<bikespawn>().specialpaint13;
}
		} else if(color[challengenumber] == 14 ){
			respawns = GameObject.FindGameObjectsWithTag("vastusbody");
			foreach (GameObject respawn in respawns)
{
respawn.GetComponent<Renderer>().material = GameObject.Find("bikespawn").GetComponent<bikespawn>().specialpaint14;
}
		} else if(color[challengenumber] == 15 ){
			respawns = GameObject.FindGameObjectsWithTag("vastusbody");
			foreach (GameObject respawn in respawns)
{
respawn.GetComponent<Renderer>().material = GameObject.Find("bikespawn").GetComponent<bikespawn>().specialpaint15;
}
		} else {
			respawns = GameObject.FindGameObjectsWithTag("vastusbody");
			foreach (GameObject respawn in respawns)
{
respawn.GetComponent<Renderer>().material = GameObject.Find("bikespawn").GetComponent<bikespawn>().specialpaint16;
}
		}
		}
		// Chains the second delayed pass the same way. It is reached only if painting did not
		// throw, so parts are switched only after the paint step has finished.
		gameObject.SendMessage("tuunaagarages2");
		
  }
  /// <summary>
  /// Second delayed pass, which shows one variant among the children of each named part holder. For
  /// values 2 to 5 it activates exactly one child and hides the listed siblings. A value of 1, 0, a
  /// negative or anything above 5 changes nothing and leaves the prefab's default children as they
  /// are. Rims, chassis and motor apply in both modes; nitro and turbo apply only in the garage.
  /// </summary>
  public IEnumerator tuunaagarages2() {

        // Another 0.1 seconds, so the parts switch runs at least 0.2 seconds after spawnenemy.
        yield return new WaitForSeconds(0.1f);
		challengenumber = PlayerPrefs.GetInt("maa");
		challengenumber = challengenumber-1;

		 // Rim children are offset differently front and back. A rims value n activates child n of
		 // WheelBack1a but child n minus 1 of WheelFront1a; for example, 3 shows back child 3 and
		 // front child 2. Back child 0 is never touched. GameObject.Find returns the first active
		 // match, so each named holder must resolve to the new model's part.
		 if(rims[challengenumber] == 2 ){
			GameObject.Find("WheelBack1a").transform.GetChild(1).gameObject.SetActive(false);
			GameObject.Find("WheelBack1a").transform.GetChild(2).gameObject.SetActive(true);
			GameObject.Find("WheelBack1a").transform.GetChild(3).gameObject.SetActive(false);
			GameObject.Find("WheelBack1a").transform.GetChild(4).gameObject.SetActive(false);
			GameObject.Find("WheelBack1a").transform.GetChild(5).gameObject.SetActive(false);
			GameObject.Find("WheelFront1a").transform.GetChild(0).gameObject.SetActive(false);
			GameObject.Find("WheelFront1a").transform.GetChild(1).gameObject.SetActive(true);
			GameObject.Find("WheelFront1a").transform.GetChild(2).gameObject.SetActive(false);
			GameObject.Find("WheelFront1a").transform.GetChild(3).gameObject.SetActive(false);
			GameObject.Find("WheelFront1a").transform.GetChild(4).gameObject.SetActive(false);
		} else if(rims[challengenumber] == 3 ){
			GameObject.Find("WheelBack1a").transform.GetChild(1).gameObject.SetActive(false);
			GameObject.Find("WheelBack1a").transform.GetChild(2).gameObject.SetActive(false);
			GameObject.Find("WheelBack1a").transform.GetChild(3).gameObject.SetActive(true);
			GameObject.Find("WheelBack1a").transform.GetChild(4).gameObject.SetActive(false);
			GameObject.Find("WheelBack1a").transform.GetChild(5).gameObject.SetActive(false);
			GameObject.Find("WheelFront1a").transform.GetChild(0).gameObject.SetActive(false);
			GameObject.Find("WheelFront1a").transform.GetChild(1).gameObject.SetActive(false);
			GameObject.Find("WheelFront1a").transform.GetChild(2).gameObject.SetActive(true);
			GameObject.Find("WheelFront1a").transform.GetChild(3).gameObject.SetActive(false);
			GameObject.Find("WheelFront1a").transform.GetChild(4).gameObject.SetActive(false);
		} else if(rims[challengenumber] == 4 ){
			GameObject.Find("WheelBack1a").transform.GetChild(1).gameObject.SetActive(false);
			GameObject.Find("WheelBack1a").transform.GetChild(2).gameObject.SetActive(false);
			GameObject.Find("WheelBack1a").transform.GetChild(3).gameObject.SetActive(false);
			GameObject.Find("WheelBack1a").transform.GetChild(4).gameObject.SetActive(true);
			GameObject.Find("WheelBack1a").transform.GetChild(5).gameObject.SetActive(false);
			GameObject.Find("WheelFront1a").transform.GetChild(0).gameObject.SetActive(false);
			GameObject.Find("WheelFront1a").transform.GetChild(1).gameObject.SetActive(false);
			GameObject.Find("WheelFront1a").transform.GetChild(2).gameObject.SetActive(false);
			GameObject.Find("WheelFront1a").transform.GetChild(3).gameObject.SetActive(true);
			GameObject.Find("WheelFront1a").transform.GetChild(4).gameObject.SetActive(false);
		} else if(rims[challengenumber] == 5 ){
			GameObject.Find("WheelBack1a").transform.GetChild(1).gameObject.SetActive(false);
			GameObject.Find("WheelBack1a").transform.GetChild(2).gameObject.SetActive(false);
			GameObject.Find("WheelBack1a").transform.GetChild(3).gameObject.SetActive(false);
			GameObject.Find("WheelBack1a").transform.GetChild(4).gameObject.SetActive(false);
			GameObject.Find("WheelBack1a").transform.GetChild(5).gameObject.SetActive(true);
			GameObject.Find("WheelFront1a").transform.GetChild(0).gameObject.SetActive(false);
			GameObject.Find("WheelFront1a").transform.GetChild(1).gameObject.SetActive(false);
			GameObject.Find("WheelFront1a").transform.GetChild(2).gameObject.SetActive(false);
			GameObject.Find("WheelFront1a").transform.GetChild(3).gameObject.SetActive(false);
			GameObject.Find("WheelFront1a").transform.GetChild(4).gameObject.SetActive(true);
		} 
		// A chassis value n activates child n minus 1 of chassisparenta and hides the other
		// children among 0 to 4; for example, 4 shows child 3.
		if(chasis[challengenumber] == 2 ){
			GameObject.Find("chassisparenta").transform.GetChild(0).gameObject.SetActive(false);
			GameObject.Find("chassisparenta").transform.GetChild(1).gameObject.SetActive(true);
			GameObject.Find("chassisparenta").transform.GetChild(2).gameObject.SetActive(false);
			GameObject.Find("chassisparenta").transform.GetChild(3).gameObject.SetActive(false);
			GameObject.Find("chassisparenta").transform.GetChild(4).gameObject.SetActive(false);
		} else if(chasis[challengenumber] == 3 ){
			GameObject.Find("chassisparenta").transform.GetChild(0).gameObject.SetActive(false);
			GameObject.Find("chassisparenta").transform.GetChild(1).gameObject.SetActive(false);
			GameObject.Find("chassisparenta").transform.GetChild(2).gameObject.SetActive(true);
			GameObject.Find("chassisparenta").transform.GetChild(3).gameObject.SetActive(false);
			GameObject.Find("chassisparenta").transform.GetChild(4).gameObject.SetActive(false);
		} else if(chasis[challengenumber] == 4 ){
			GameObject.Find("chassisparenta").transform.GetChild(0).gameObject.SetActive(false);
			GameObject.Find("chassisparenta").transform.GetChild(1).gameObject.SetActive(false);
			GameObject.Find("chassisparenta").transform.GetChild(2).gameObject.SetActive(false);
			GameObject.Find("chassisparenta").transform.GetChild(3).gameObject.SetActive(true);
			GameObject.Find("chassisparenta").transform.GetChild(4).gameObject.SetActive(false);
		} else if(chasis[challengenumber] == 5 ){
			GameObject.Find("chassisparenta").transform.GetChild(0).gameObject.SetActive(false);
			GameObject.Find("chassisparenta").transform.GetChild(1).gameObject.SetActive(false);
			GameObject.Find("chassisparenta").transform.GetChild(2).gameObject.SetActive(false);
			GameObject.Find("chassisparenta").transform.GetChild(3).gameObject.SetActive(false);
			GameObject.Find("chassisparenta").transform.GetChild(4).gameObject.SetActive(true);
		}
		// Runs for every chassis value. It moves only the X of WheelBack1a to match
		// takarenkaanpaikka2, keeping Y and Z. Because it comes after the chassis switch,
		// takarenkaanpaikka2 is read with the chosen chassis child already shown.
		GameObject.Find("WheelBack1a").transform.position = new Vector3(GameObject.Find("takarenkaanpaikka2").transform.position.x, GameObject.Find("WheelBack1a").transform.position.y, GameObject.Find("WheelBack1a").transform.position.z);
		// A motor value n shows child n minus 1 of putkenpaikka1a, following the same 2 to 5
		// pattern as the chassis.
		if(motor[challengenumber] == 2 ){
			GameObject.Find("putkenpaikka1a").transform.GetChild(0).gameObject.SetActive(false);
			GameObject.Find("putkenpaikka1a").transform.GetChild(1).gameObject.SetActive(true);
			GameObject.Find("putkenpaikka1a").transform.GetChild(2).gameObject.SetActive(false);
			GameObject.Find("putkenpaikka1a").transform.GetChild(3).gameObject.SetActive(false);
			GameObject.Find("putkenpaikka1a").transform.GetChild(4).gameObject.SetActive(false);
		} else if(motor[challengenumber] == 3 ){
			GameObject.Find("putkenpaikka1a").transform.GetChild(0).gameObject.SetActive(false);
			GameObject.Find("putkenpaikka1a").transform.GetChild(1).gameObject.SetActive(false);
			GameObject.Find("putkenpaikka1a").transform.GetChild(2).gameObject.SetActive(true);
			GameObject.Find("putkenpaikka1a").transform.GetChild(3).gameObject.SetActive(false);
			GameObject.Find("putkenpaikka1a").transform.GetChild(4).gameObject.SetActive(false);
		} else if(motor[challengenumber] == 4 ){
			GameObject.Find("putkenpaikka1a").transform.GetChild(0).gameObject.SetActive(false);
			GameObject.Find("putkenpaikka1a").transform.GetChild(1).gameObject.SetActive(false);
			GameObject.Find("putkenpaikka1a").transform.GetChild(2).gameObject.SetActive(false);
			GameObject.Find("putkenpaikka1a").transform.GetChild(3).gameObject.SetActive(true);
			GameObject.Find("putkenpaikka1a").transform.GetChild(4).gameObject.SetActive(false);
		} else if(motor[challengenumber] == 5 ){
			GameObject.Find("putkenpaikka1a").transform.GetChild(0).gameObject.SetActive(false);
			GameObject.Find("putkenpaikka1a").transform.GetChild(1).gameObject.SetActive(false);
			GameObject.Find("putkenpaikka1a").transform.GetChild(2).gameObject.SetActive(false);
			GameObject.Find("putkenpaikka1a").transform.GetChild(3).gameObject.SetActive(false);
			GameObject.Find("putkenpaikka1a").transform.GetChild(4).gameObject.SetActive(true);
		} 
		// Nitro and turbo holders are changed only in garage mode; outside it they keep their
		// prefab state.
		if(isgarage == 1){
		// A nitro value n shows child n minus 1 of nitronpaikkaa; for example, 5 shows child 4 and
		// hides children 0 to 3.
		if(nitro[challengenumber] == 2 ){
			GameObject.Find("nitronpaikkaa").transform.GetChild(0).gameObject.SetActive(false);
			GameObject.Find("nitronpaikkaa").transform.GetChild(1).gameObject.SetActive(true);
			GameObject.Find("nitronpaikkaa").transform.GetChild(2).gameObject.SetActive(false);
			GameObject.Find("nitronpaikkaa").transform.GetChild(3).gameObject.SetActive(false);
			GameObject.Find("nitronpaikkaa").transform.GetChild(4).gameObject.SetActive(false);
		} else if(nitro[challengenumber] == 3 ){
			GameObject.Find("nitronpaikkaa").transform.GetChild(0).gameObject.SetActive(false);
			GameObject.Find("nitronpaikkaa").transform.GetChild(1).gameObject.SetActive(false);
			GameObject.Find("nitronpaikkaa").transform.GetChild(2).gameObject.SetActive(true);
			GameObject.Find("nitronpaikkaa").transform.GetChild(3).gameObject.SetActive(false);
			GameObject.Find("nitronpaikkaa").transform.GetChild(4).gameObject.SetActive(false);
		} else if(nitro[challengenumber] == 4 ){
			GameObject.Find("nitronpaikkaa").transform.GetChild(0).gameObject.SetActive(false);
			GameObject.Find("nitronpaikkaa").transform.GetChild(1).gameObject.SetActive(false);
			GameObject.Find("nitronpaikkaa").transform.GetChild(2).gameObject.SetActive(false);
			GameObject.Find("nitronpaikkaa").transform.GetChild(3).gameObject.SetActive(true);
			GameObject.Find("nitronpaikkaa").transform.GetChild(4).gameObject.SetActive(false);
		} else if(nitro[challengenumber] == 5 ){
			GameObject.Find("nitronpaikkaa").transform.GetChild(0).gameObject.SetActive(false);
			GameObject.Find("nitronpaikkaa").transform.GetChild(1).gameObject.SetActive(false);
			GameObject.Find("nitronpaikkaa").transform.GetChild(2).gameObject.SetActive(false);
			GameObject.Find("nitronpaikkaa").transform.GetChild(3).gameObject.SetActive(false);
			GameObject.Find("nitronpaikkaa").transform.GetChild(4).gameObject.SetActive(true);
		}
		// Any non-zero turbo value, including negatives, activates child 1 of turbonpaikkaa. Zero
		// leaves it as it is, and nothing here switches it back off.
		if(turbo[challengenumber] != 0)
		{GameObject.Find("turbonpaikkaa").transform.GetChild(1).gameObject.SetActive(true);}
		
		} 
		
 }
        
        
        
        
       
       
    
    
}
