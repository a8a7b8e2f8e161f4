/*
 * Selects an owned vehicle or buys a locked one, then reopens the main menu buttons. An owned
 * vehicle is just stored as the "mopo" preference. A locked vehicle is paid for from the "coins"
 * preference if the balance covers the price: the balance is reduced, the vehicle is marked
 * unlocked, other objects are told to reload parts and recompute stats, and the coin label is
 * redrawn with digit grouping. If the balance is too low, the shop menu is moved to its local
 * origin instead.
 */
using UnityEngine;
using UnityEngine.UI;

public class selectglobalmopo : MonoBehaviour {
	/// <summary>
	/// The vehicle counts as owned only when this is exactly 1.
	/// </summary>
	public int unlocked;
	public int coinsis;
	/// <summary>
	/// Vehicle index, written to "mopo" and used to build the unlock key, for example 3 gives
	/// "unlocked3".
	/// </summary>
	public int mopo;
	/// <summary>
	/// Count of paid vehicle purchases, read from and written back to "paidmoped".
	/// </summary>
	public int paidpart;
	/// <summary>
	/// Purchase price in coins.
	/// </summary>
	public int prize = 5000;

	void Start () {



	}

	public void click () {


		//jos unlocked==1 tee normaalina
		if(unlocked==1){
			PlayerPrefs.SetInt("mopo",mopo);

			// All six menu buttons are made interactable again in both the owned and the purchase
			// paths.
			GameObject.Find("gotoplay").GetComponent<Button>().interactable = true;
			GameObject.Find("openpartsmenu").GetComponent<Button>().interactable = true;
			GameObject.Find("openpaintmenu").GetComponent<Button>().interactable = true;
			GameObject.Find("openupgradesmenu").GetComponent<Button>().interactable = true;
			GameObject.Find("dailyeventbutton").GetComponent<Button>().interactable = true;
			GameObject.Find("opensellmenu").GetComponent<Button>().interactable = true;
			
			// Moving this object to x 9990 takes it away from the menu area.
			GameObject.Find("selectglobalmopo").transform.position = new Vector3(9990,0,0);

		}else{
			//jos ei, eli ostettavaksi, kirjoita coinssit
			coinsis=PlayerPrefs.GetInt("coins");

			//jos sinulla on tarpeeksi varaa siihen
			if(coinsis>=prize){

				paidpart = PlayerPrefs.GetInt("paidmoped");
				paidpart = paidpart+1;
				PlayerPrefs.SetInt("paidmoped",paidpart);
				
				//äänet
				GameObject.Find("sound1").GetComponent<sound1>().soitaosto();

				// The balance is reduced only after the check above, so it stays at or above zero
				// for a nonnegative price.
				coinsis = coinsis-prize;
				PlayerPrefs.SetInt("coins",coinsis);
				PlayerPrefs.SetInt("mopo",mopo);
				// The unlock flag is saved so the vehicle is treated as owned from then on.
				PlayerPrefs.SetInt("unlocked"+mopo,1);
				GameObject.Find("savepartsbutton").SendMessage("loadpartss");



				GameObject.Find("gotoplay").GetComponent<Button>().interactable = true;
				GameObject.Find("openpartsmenu").GetComponent<Button>().interactable = true;
				GameObject.Find("openpaintmenu").GetComponent<Button>().interactable = true;
				GameObject.Find("opensellmenu").GetComponent<Button>().interactable = true;
				GameObject.Find("openupgradesmenu").GetComponent<Button>().interactable = true;
				GameObject.Find("dailyeventbutton").GetComponent<Button>().interactable = true;
			

				//locked img off
				GameObject.Find("selectglobalmopo").transform.position = new Vector3(9990,0,0);
				
				//coinstext

				if(coinsis>9999999 && coinsis<=99999999){
					// Spaces group the digits from the left, for example 12345678 becomes "12345
					// 678" and then "12 345 678"; 1234567 in the next branch becomes "1 234 567";
					// values above 99999999 reach the final branch and are shown without spaces.
					GameObject.Find ("coins").GetComponent<Text>().text = coinsis.ToString("#").Insert(5," ").Insert(2," ");
				}else if(coinsis>999999 && coinsis<=9999999){
					GameObject.Find ("coins").GetComponent<Text>().text = coinsis.ToString("#").Insert(4," ").Insert(1," ");
				}else if(coinsis>99999 && coinsis<=999999){
					GameObject.Find ("coins").GetComponent<Text>().text = coinsis.ToString("#").Insert(3," ");
				}else if(coinsis>9999 && coinsis<=99999){
					GameObject.Find ("coins").GetComponent<Text>().text = coinsis.ToString("#").Insert(2," ");
				}else if(coinsis>999 && coinsis<=9999){
					GameObject.Find ("coins").GetComponent<Text>().text = coinsis.ToString().Insert(1," ");
				}else{
					GameObject.Find ("coins").GetComponent<Text>().text = coinsis.ToString();
				}

				// Runs after "mopo" has been written, so it works with the newly bought vehicle.
				GameObject.Find("mopo33").GetComponent<rendertiedot>().calculatepowers();



			}else{

				//if didn have enough coins, go to coinsmenu
				GameObject.Find("shopmenu").GetComponent<Transform>().localPosition = new Vector3(0,0,0);
				
			}
		}
		
	}
}
