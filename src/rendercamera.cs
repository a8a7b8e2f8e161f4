/*
 * Runs a model-viewer screen that shows one of twelve prefabs chosen by index and displays a saved
 * coin count with its digits grouped by spaces. A one-finger drag in the lower half of the screen
 * rotates a pivot, and a two-finger pinch zooms the camera. Start restores mute and the saved
 * index, begins the coin display, runs first-run setup, then calls activate. nextmopo and
 * previousmopo wrap the index and call activate again, which replaces the shown model and tells
 * the paint components on "savepaintbutton" which index to load. A spinner class and a static
 * screen-capture helper follow.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.Purchasing;
using System.Collections.Generic;
using UnityEngine.Advertisements;

public class rendercamera : MonoBehaviour {
	/// <summary>
	/// Index of the shown model, 0 to 11, matched in activate to mopo1..mopo12. Start reads it from
	/// the PlayerPrefs key "mopo".
	/// </summary>
	public int mopo;
	public GameObject[] respawns; 


	/// <summary>
	/// Start and latest position of the current single touch. Drag offsets are measured from where
	/// the touch began, not from the previous frame, so each Moved frame adds rotation in
	/// proportion to the total distance dragged.
	/// </summary>
	private Vector3 fp;   
	private Vector3 lp;   
	/// <summary>
	/// Signed horizontal offset from fp to lp in pixels; dragDistance2 below is the vertical one.
	/// </summary>
	private float dragDistance;  
	private float dragDistance2;  

	public int exp;
	public int coins; 
	public GameObject coinobject;

	public Camera camera;

	/// <summary>
	/// Multiplies the per-frame change in pinch distance, in pixels, to give the change in field of
	/// view or orthographic size.
	/// </summary>
	public float perspectiveZoomSpeed = 0.1f;  
	public float orthoZoomSpeed = 0.5f; 



	public Sprite badge1;
	public Sprite badge2; 
	public Sprite badge3;  
	public Sprite badge4; 
	public Sprite badge5; 
	public Sprite badge6; 
	public Sprite badge7; 
	public Sprite badge8; 
	public Sprite badge9; 
	public Sprite badge10; 

	public GameObject mopo1; 
	public GameObject mopo2; 
	public GameObject mopo3; 
	public GameObject mopo4; 
	public GameObject mopo5; 
	public GameObject mopo6; 
	public GameObject mopo7; 
	public GameObject mopo8; 
	public GameObject mopo9; 
	public GameObject mopo10; 
	public GameObject mopo11; 
	public GameObject mopo12; 

	public GameObject camerapivot; 

	/// <summary>
	/// Drag rotation in Update only happens while this is 1.
	/// </summary>
	public int working = 1; 

	public int istart = 1;

	/// <summary>
	/// Waits one second, then shows the coin count with a space before each group of three digits.
	/// Spaces go in from right to left so earlier indices stay valid. For example, 1234567 becomes
	/// "1234 567" and then "1 234 567". Values of 999 or less, or above 99999999, are shown
	/// unspaced.
	/// </summary>
	public IEnumerator findparts(){
		yield return new WaitForSeconds (1f);
		coins = PlayerPrefs.GetInt ("coins");
		if (coins > 9999999 && coins <= 99999999) {
			coinobject.GetComponent<Text> ().text = coins.ToString ("#").Insert (5, " ").Insert (2, " ");
		}
		else if (coins > 999999 && coins <= 9999999) {
			coinobject.GetComponent<Text> ().text = coins.ToString ("#").Insert (4, " ").Insert (1, " ");
		}
		else if (coins > 99999 && coins <= 999999) {
			coinobject.GetComponent<Text> ().text = coins.ToString ("#").Insert (3, " ");
		}
		else if (coins > 9999 && coins <= 99999) {
			coinobject.GetComponent<Text> ().text = coins.ToString ("#").Insert (2, " ");
		}
		else if (coins > 999 && coins <= 9999) {
			coinobject.GetComponent<Text> ().text = coins.ToString().Insert(1, " ");
		} else {
			coinobject.GetComponent<Text> ().text = coins.ToString ();
		}
	}


	void Start () {


		// An aspect between 1.7 and 1.8 (16:9 is about 1.778) resizes and moves the camera's first
		// child.
		if (camera.aspect > 1.7 && camera.aspect < 1.8) {
			GameObject.Find ("Main Camera").transform.GetChild (0).localScale = new Vector3 (0.08f, 0.12f, 0.03f);
			GameObject.Find ("Main Camera").transform.GetChild (0).localPosition = new Vector3 (-0.05f, 0.05f, 0.075f);
		}



		if (PlayerPrefs.GetInt ("ismuted") == 1) {
			AudioListener.volume = 0f;
		}
			

		mopo = PlayerPrefs.GetInt ("mopo");
		// findparts is reached by name through SendMessage, so renaming it breaks this call
		// without a compile error.
		SendMessage ("findparts");
		// First-run block. Setting the key marks it done, so cup buttons 2 to 5 are disabled here
		// only on that run.
		if (!PlayerPrefs.HasKey ("newplayergarages")) {
			GameObject.Find ("bikespawn").GetComponent<bikespawn> ().newplayergarage ();
			PlayerPrefs.SetInt ("newplayergarages", 1);
			PlayerPrefs.SetInt ("shadow2", 1);

			GameObject.Find ("cup2button").GetComponent<Button> ().interactable = false;
			GameObject.Find ("cup3button").GetComponent<Button> ().interactable = false;
			GameObject.Find ("cup4button").GetComponent<Button> ().interactable = false;
			GameObject.Find ("cup5button").GetComponent<Button> ().interactable = false;

		}
		// Runs after mopo is loaded so that the saved model is the one spawned.
		activate ();

		// Shows the name saved under "myname".
		GameObject.Find ("nametext").GetComponent<Text> ().text = PlayerPrefs.GetString ("myname");
	}

	/// <summary>
	/// Forwards to the spawned model, which activate always names "mopo33".
	/// </summary>
	public void resettuness(){
		GameObject.Find ("mopo33").GetComponent<rendertiedot> ().resettunes ();

	}

	/// <summary>
	/// Clears prizes and plays the button sound, then steps forward through the models (11 wraps to
	/// 0), respawns, and hides the side menus.
	/// </summary>
	public void nextmopo () {
		

		GameObject.Find ("savepartsbutton").GetComponent<saveparts> ().clearprizes ();
		GameObject.Find ("sound1").GetComponent<sound1> ().soitabuttonpush ();




		if (mopo < 11) {
			mopo = mopo + 1;
		} else {
			mopo = 0;
		}

		activate ();

		// Panels are pushed far off-screen instead of being deactivated, so GameObject.Find, which
		// skips inactive objects, can still reach them later.
		GameObject.Find ("paintmenu").GetComponent<Transform> ().localPosition = new Vector3 (99990, 150, 0);
		GameObject.Find ("partsmenu").GetComponent<Transform> ().localPosition = new Vector3 (9990, 150, 0);
		GameObject.Find ("sellmenu").GetComponent<Transform> ().localPosition = new Vector3 (9990, 150, 0);
		GameObject.Find ("upgradeskehys").GetComponent<Transform> ().localPosition = new Vector3 (9990, 150, 0);
		GameObject.Find ("Main Camera").transform.GetChild (0).gameObject.SetActive (false);

	}

	/// <summary>
	/// Removes every saved key, including "newplayergarages", so the next Start repeats first-run
	/// setup.
	/// </summary>
	public void deletee () {
		PlayerPrefs.DeleteAll ();
	}



	/// <summary>
	/// Mirror of nextmopo, stepping back; 0 wraps to 11.
	/// </summary>
	public void previousmopo () {
		GameObject.Find ("savepartsbutton").GetComponent<saveparts> ().clearprizes ();
		GameObject.Find ("sound1").GetComponent<sound1> ().soitabuttonpush ();




		if (mopo > 0) {
			mopo = mopo - 1;
		} else {
			mopo = 11;
		}

		activate ();

		GameObject.Find ("paintmenu").GetComponent<Transform> ().localPosition = new Vector3 (99990, 150, 0);
		GameObject.Find ("partsmenu").GetComponent<Transform> ().localPosition = new Vector3 (9990, 150, 0);
		GameObject.Find ("sellmenu").GetComponent<Transform> ().localPosition = new Vector3 (9990, 150, 0);
		GameObject.Find ("upgradeskehys").GetComponent<Transform> ().localPosition = new Vector3 (9990, 150, 0);
		GameObject.Find ("Main Camera").transform.GetChild (0).gameObject.SetActive (false);
	}

	void  Update() {
		if (Input.touchCount == 1) {
			Touch touch = Input.GetTouch (0);
			if (touch.phase == TouchPhase.Began) {
				fp = touch.position;  
				lp = touch.position;  
			} else if (touch.phase == TouchPhase.Moved) {  
				lp = touch.position;  
				dragDistance = (lp.x - fp.x);  
				dragDistance2 = (lp.y - fp.y);  
				// && binds tighter than ||, so this means: a drag of more than 30 px on either
				// axis, with the finger currently in the lower half of the screen (Unity's screen
				// y starts at the bottom), while working is 1.
				if (Mathf.Abs (lp.x - fp.x) > 30 && touch.position.y < Screen.height/2 && working == 1 || Mathf.Abs (lp.y - fp.y) > 30 && touch.position.y < Screen.height/2 && working == 1) {  
					// The dominant axis decides whether yaw or pitch changes. In both branches the
					// sign of the offset gives the direction, at 0.02 degrees per pixel per frame;
					// a finger held 100 px right of its start adds 2 degrees each Moved frame.
					if (Mathf.Abs (lp.x - fp.x) > Mathf.Abs (lp.y - fp.y)) {


						if (lp.x > fp.x) {  
							camerapivot.transform.localEulerAngles = new Vector3 (camerapivot.transform.localEulerAngles.x, camerapivot.transform.localEulerAngles.y + 0.02f * dragDistance, 0);
						} else {  
							camerapivot.transform.localEulerAngles = new Vector3 (camerapivot.transform.localEulerAngles.x, camerapivot.transform.localEulerAngles.y + 0.02f * dragDistance, 0);
						}  
					} else {
						if (lp.y > fp.y) {  
							camerapivot.transform.localEulerAngles = new Vector3 (camerapivot.transform.localEulerAngles.x + 0.02f * dragDistance2, camerapivot.transform.localEulerAngles.y, 0);
						} else {  
							camerapivot.transform.localEulerAngles = new Vector3 (camerapivot.transform.localEulerAngles.x + 0.02f * dragDistance2, camerapivot.transform.localEulerAngles.y, 0);
						}  


						// Euler x is reported in 0 to 360, so tilting down past 20 (for example
						// 25) snaps back to 19.
						if (camerapivot.transform.localEulerAngles.x > 20) {
							if (camerapivot.transform.localEulerAngles.x < 300) {
								camerapivot.transform.localEulerAngles = new Vector3 (19, camerapivot.transform.localEulerAngles.y, 0);
							}
						}
						// Pitch between 320 and 330 snaps to 331; values from 300 to 320 are left
						// unchanged by these checks.
						if (camerapivot.transform.localEulerAngles.x < 330) {
							if (camerapivot.transform.localEulerAngles.x > 320) {
								camerapivot.transform.localEulerAngles = new Vector3 (331, camerapivot.transform.localEulerAngles.y, 0);
							}
						}
					}
				}




			}else if (touch.phase == TouchPhase.Ended) {  
			}  
		}

		// A pinch of two fingers. A positive deltaMagnitudeDiff means the fingers moved closer,
		// which raises the size or field of view and so zooms out. For example, fingers 200 px
		// apart last frame and 180 px now give 20, adding 2 degrees of FOV at speed 0.1.
		if (Input.touchCount == 2) {
			Touch touchZero = Input.GetTouch(0);
			Touch touchOne = Input.GetTouch(1);

			Vector2 touchZeroPrevPos = touchZero.position - touchZero.deltaPosition;
			Vector2 touchOnePrevPos = touchOne.position - touchOne.deltaPosition;

			float prevTouchDeltaMag = (touchZeroPrevPos - touchOnePrevPos).magnitude;
			float touchDeltaMag = (touchZero.position - touchOne.position).magnitude;

			float deltaMagnitudeDiff = prevTouchDeltaMag - touchDeltaMag;

			if (camera.orthographic) {
				camera.orthographicSize += deltaMagnitudeDiff * orthoZoomSpeed;
				// Keeps the orthographic size from reaching zero or going negative.
				camera.orthographicSize = Mathf.Max(camera.orthographicSize, 0.1f);
			} else {
				camera.fieldOfView += deltaMagnitudeDiff * perspectiveZoomSpeed;
				// A perspective pinch also hides the paint menu and the camera's first child.
				GameObject.Find ("paintmenu").GetComponent<Transform> ().localPosition = new Vector3 (99990, 150, 0);
				GameObject.Find ("Main Camera").transform.GetChild (0).gameObject.SetActive (false);
				// The field of view stays within 40 to 90 degrees.
				camera.fieldOfView = Mathf.Clamp(camera.fieldOfView, 40f, 90f);
			}
		}

	}


	/// <summary>
	/// Removes every object tagged "rendermopo", then spawns the prefab for mopo. An index outside
	/// 0 to 11 spawns nothing, but the paint calls still run. Destroy takes effect at the end of
	/// the frame, so until then the old object still exists alongside the new one.
	/// </summary>
	public void activate(){
		respawns = GameObject.FindGameObjectsWithTag ("rendermopo");  
		foreach (GameObject rendermopo in respawns) {  
			Destroy (rendermopo.gameObject);  
		}

		if (mopo == 0) {
			// No parent is given, so the localPosition set next is a world position: 0.9 units
			// above "renderplace".
			GameObject newBike = Instantiate (mopo1, GameObject.Find ("Canvas").transform.position,  GameObject.Find ("Canvas").transform.rotation); 
			newBike.transform.localPosition = GameObject.Find ("renderplace").transform.position + new Vector3(0, 0.9f, 0);
			newBike.transform.localEulerAngles = new Vector3 (0, 90, 0);
			// Other code, such as resettuness, finds the shown model by this fixed name.
			newBike.name = "mopo33";
			newBike.GetComponent<rendertiedot> ().checkstatus ();
		}
		else if (mopo == 1) {
			GameObject newBike = Instantiate (mopo2, GameObject.Find ("Canvas").transform.position,  GameObject.Find ("Canvas").transform.rotation); 
			newBike.transform.localPosition = GameObject.Find ("renderplace").transform.position + new Vector3(0, 0.9f, 0);
			newBike.transform.localEulerAngles = new Vector3 (0, 90, 0);
			newBike.name = "mopo33";
			newBike.GetComponent<rendertiedot> ().checkstatus ();
		}
		else if (mopo == 2) {
			GameObject newBike = Instantiate (mopo3, GameObject.Find ("Canvas").transform.position,  GameObject.Find ("Canvas").transform.rotation); 
			newBike.transform.localPosition = GameObject.Find ("renderplace").transform.position + new Vector3(0, 0.9f, 0);
			newBike.transform.localEulerAngles = new Vector3 (0, 90, 0);
			newBike.name = "mopo33";
			newBike.GetComponent<rendertiedot> ().checkstatus ();
		}
		else if (mopo == 3) {
			GameObject newBike = Instantiate (mopo4, GameObject.Find ("Canvas").transform.position,  GameObject.Find ("Canvas").transform.rotation); 
			newBike.transform.localPosition = GameObject.Find ("renderplace").transform.position + new Vector3(0, 0.9f, 0);
			newBike.transform.localEulerAngles = new Vector3 (0, 90, 0);
			newBike.name = "mopo33";
			newBike.GetComponent<rendertiedot> ().checkstatus ();
		}
		else if (mopo == 4) {
			GameObject newBike = Instantiate (mopo5, GameObject.Find ("Canvas").transform.position,  GameObject.Find ("Canvas").transform.rotation); 
			newBike.transform.localPosition = GameObject.Find ("renderplace").transform.position + new Vector3(0, 0.9f, 0);
			newBike.transform.localEulerAngles = new Vector3 (0, 90, 0);
			newBike.name = "mopo33";
			newBike.GetComponent<rendertiedot> ().checkstatus ();
		}
		else if (mopo == 5) {
			GameObject newBike = Instantiate (mopo6, GameObject.Find ("Canvas").transform.position,  GameObject.Find ("Canvas").transform.rotation); 
			newBike.transform.localPosition = GameObject.Find ("renderplace").transform.position + new Vector3(0, 0.9f, 0);
			newBike.transform.localEulerAngles = new Vector3 (0, 90, 0);
			newBike.name = "mopo33";
			newBike.GetComponent<rendertiedot> ().checkstatus ();
		}
		else if (mopo == 6) {
			GameObject newBike = Instantiate (mopo7, GameObject.Find ("Canvas").transform.position,  GameObject.Find ("Canvas").transform.rotation); 
			newBike.transform.localPosition = GameObject.Find ("renderplace").transform.position + new Vector3(0, 0.9f, 0);
			newBike.transform.localEulerAngles = new Vector3 (0, 90, 0);
			newBike.name = "mopo33";
			newBike.GetComponent<rendertiedot> ().checkstatus ();
		}
		else if (mopo == 7) {
			GameObject newBike = Instantiate (mopo8, GameObject.Find ("Canvas").transform.position,  GameObject.Find ("Canvas").transform.rotation); 
			newBike.transform.localPosition = GameObject.Find ("renderplace").transform.position + new Vector3(0, 0.9f, 0);
			newBike.transform.localEulerAngles = new Vector3 (0, 90, 0);
			newBike.name = "mopo33";
			newBike.GetComponent<rendertiedot> ().checkstatus ();
		}
		else if (mopo == 8) {
			GameObject newBike = Instantiate (mopo9, GameObject.Find ("Canvas").transform.position,  GameObject.Find ("Canvas").transform.rotation); 
			newBike.transform.localPosition = GameObject.Find ("renderplace").transform.position + new Vector3(0, 0.9f, 0);
			newBike.transform.localEulerAngles = new Vector3 (0, 90, 0);
			newBike.name = "mopo33";
			newBike.GetComponent<rendertiedot> ().checkstatus ();
		}
		else if (mopo == 9) {
			GameObject newBike = Instantiate (mopo10, GameObject.Find ("Canvas").transform.position,  GameObject.Find ("Canvas").transform.rotation); 
			newBike.transform.localPosition = GameObject.Find ("renderplace").transform.position + new Vector3(0, 0.9f, 0);
			newBike.transform.localEulerAngles = new Vector3 (0, 90, 0);
			newBike.name = "mopo33";
			newBike.GetComponent<rendertiedot> ().checkstatus ();
		}
		else if (mopo == 10) {
			GameObject newBike = Instantiate (mopo11, GameObject.Find ("Canvas").transform.position,  GameObject.Find ("Canvas").transform.rotation); 
			newBike.transform.localPosition = GameObject.Find ("renderplace").transform.position + new Vector3(0, 0.9f, 0);
			newBike.transform.localEulerAngles = new Vector3 (0, 90, 0);
			newBike.name = "mopo33";
			newBike.GetComponent<rendertiedot> ().checkstatus ();
		}
		else if (mopo == 11) {
			GameObject newBike = Instantiate (mopo12, GameObject.Find ("Canvas").transform.position,  GameObject.Find ("Canvas").transform.rotation); 
			newBike.transform.localPosition = GameObject.Find ("renderplace").transform.position + new Vector3(0, 0.9f, 0);
			newBike.transform.localEulerAngles = new Vector3 (0, 90, 0);
			newBike.name = "mopo33";
			newBike.GetComponent<rendertiedot> ().checkstatus ();
		}
		// The index must be set before loadmopedcolors and loadmopo run, since they follow it.
		GameObject.Find ("savepaintbutton").GetComponent<sliderpaintchange> ().moponumero = mopo;
		GameObject.Find ("savepaintbutton").GetComponent<sliderpaintchange> ().loadmopedcolors ();
		GameObject.Find ("savepaintbutton").GetComponent<savepaint> ().loadmopo ();
	}

	/// <summary>
	/// Same removal as activate, without spawning a replacement.
	/// </summary>
	public void disable(){
		respawns = GameObject.FindGameObjectsWithTag ("rendermopo");  
		foreach (GameObject rendermopo in respawns) {  
			Destroy (rendermopo.gameObject);  
		}
	}

}

public class renderiitietoo : MonoBehaviour {
	void Start () {
	}

	public void checkmenow() {
	}
}

/// <summary>
/// Spins its object 0.5 degrees about y each frame while pyorii is 1. The speed depends on frame
/// rate: at 60 fps that is 30 degrees per second.
/// </summary>
public class renderpyoritys : MonoBehaviour {
	public int pyorii;
	void Start () {
	}

	public void Update() {

		if (this.pyorii == 1) {

			this.transform.Rotate (0, 0.5f, 0);
		}

	}
}

public class RenderTextureFree
{
	static Texture2D tex2D;
	static Texture tex;

	/// <summary>
	/// Get a new Texture from the game screen
	/// </summary>
	/// <returns>A Texture from the game screen</returns>
	public static Texture Capture()
	{
		// Captures the whole screen with no destination offset.
		return Capture(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
	}

	/// <summary>
	/// Get a new Texture from the game screen but only inside a Rect
	/// </summary>
	/// <param name="captureZone">The rectangle of the zone to capture (uv in the GameScreen)</param>
	/// <param name="destX">Offset X in the destination Texture</param>
	/// <param name="destY">Offset Y in the destination Texture</param>
	/// <returns>A Texture from the game screen zone</returns>
	public static Texture Capture(Rect captureZone, int destX, int destY)
	{
		// The texture is enlarged by the destination offset so the read block fits. For example, a
		// 100×50 zone at destX 10 needs a 110×50 texture. Every call allocates a new RGB24 texture
		// with no alpha or mipmaps, owned by the caller.
		Texture2D tex2D = new Texture2D(Mathf.RoundToInt(captureZone.width) + destX, Mathf.RoundToInt(captureZone.height) + destY, TextureFormat.RGB24, false);
		// ReadPixels copies from the currently active render target, and Apply then uploads the
		// pixels to the GPU.
		tex2D.ReadPixels(captureZone, destX, destY, false);
		tex2D.Apply();
		return tex2D;
	}
}
