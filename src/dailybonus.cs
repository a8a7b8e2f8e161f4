/*
 * Runs once when the scene starts, comparing today's day of the month with the one stored in
 * PlayerPrefs. On a change it raises the played-days count, shows the rider panel once ever,
 * clears the daily record and double-coin flag, and redraws the coin label. Escape quits the app
 * on any frame.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
public class dailybonus : MonoBehaviour {
	public string dayis=string.Empty;
	public string lastday=string.Empty;
	public string internetday=string.Empty;
	public int howmanyday;
	public int coins;
	public GameObject ridermainos;
	public string todaysDates=string.Empty;
	public string todaysDates3=string.Empty;
	void Update() {
    if (Input.GetKeyDown(KeyCode.Escape))
    {
			Application.Quit ();
	}

}
	public void Start () {
		// Only the day of the month is kept, as a string, so two launches match whenever their day
		// numbers are equal.
		internetday=System.DateTime.Now.Day.ToString();

		if(PlayerPrefs.HasKey("howmanyday"))
		{
			howmanyday=PlayerPrefs.GetInt("howmanyday");
		}else
		{
			howmanyday=0;
		}
		if(howmanyday>2)
		{
		}
		dayis=internetday;
					if(PlayerPrefs.HasKey("lastday"))
		{
	lastday=PlayerPrefs.GetString("lastday");
		}else
		{
			// On the first launch ever the current day is stored, so the new-day block below does
			// not run that session.
			lastday=dayis;
			PlayerPrefs.SetString("lastday",lastday);
		}


		if(lastday!=dayis)
		{
				howmanyday++;
				// The "rideryet2" key makes the rider panel appear on only one new day ever. It is
				// placed at the canvas centre.
				if (!PlayerPrefs.HasKey ("rideryet2")) {
					GameObject rider = Instantiate(ridermainos, GameObject.Find("Canvas").transform.position,GameObject.Find("Canvas").transform.rotation);
					rider.transform.SetParent(GameObject.Find("Canvas").transform,false);
					rider.transform.localPosition=new Vector3(0f,0f,0f);

					PlayerPrefs.SetInt ("rideryet2",1);
				}
			PlayerPrefs.SetFloat("dailyrecord",0f);
			PlayerPrefs.SetInt("doublecoinswatched",0);
			// Storing today's day here means a second launch on the same day skips the whole
			// block.
			PlayerPrefs.SetString("lastday",dayis);
				PlayerPrefs.SetInt("howmanyday",howmanyday);

			if(howmanyday==1)
			{
			}
			coins=PlayerPrefs.GetInt("coins");
			// Digits are grouped with spaces. For example, 1234567 takes the second branch:
			// Insert(4) gives "1234 567", then Insert(1) gives "1 234 567". Values exactly on a
			// bound, such as 9999, fall through to the plain ToString.
			if(coins>9999999 && coins<99999999)
				GameObject.Find("coins").GetComponent<Text>().text=coins.ToString("#").Insert(5," ").Insert(2," ");else
			if(coins>999999 && coins<9999999)
				GameObject.Find("coins").GetComponent<Text>().text=coins.ToString("#").Insert(4," ").Insert(1," ");else
			if(coins>99999 && coins<999999)
				GameObject.Find("coins").GetComponent<Text>().text=coins.ToString("#").Insert(3," ");else
			if(coins>9999 && coins<99999)
				GameObject.Find("coins").GetComponent<Text>().text=coins.ToString("#").Insert(2," ");else
			if(coins>999 && coins<9999)
				GameObject.Find("coins").GetComponent<Text>().text=coins.ToString().Insert(1," ");
			else GameObject.Find("coins").GetComponent<Text>().text=coins.ToString();
		}
	}
}
