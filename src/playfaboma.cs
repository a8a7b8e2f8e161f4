/*
 * Connects the game to PlayFab for two jobs: syncing the coin balance and premium flag between
 * PlayerPrefs and PlayFab user data, and posting and showing four best-time leaderboards. Each
 * leaderboard flow is a chain of callbacks. A gotoleadernow method checks for a saved name, then a
 * login method shows a loading overlay and logs in with the device identifier. The matching
 * OnLoginSuccess3 variant uploads the local best if it is in range, paivitanimi sets the display
 * name, and a lataaleaderboard method fills the ranking rows. The respawns array and the howmanys
 * row counter are scratch state shared by these callbacks.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using PlayFab;
using PlayFab.ClientModels;
using PlayFab.Json;
using UnityEngine.SceneManagement;

public class playfaboma : MonoBehaviour {
	public int bought;
	public int stats;
	/// <summary>
	/// Scratch array that each callback overwrites with the result of a tag search and iterates at
	/// once.
	/// </summary>
	public GameObject[] respawns;
	/// <summary>
	/// Prefab spawned as a loading overlay under the Canvas; copies are tagged "loading" so the
	/// failure and leaderboard callbacks can find and destroy them.
	/// </summary>
	public GameObject loading;
	public GameObject ranking;
	/// <summary>
	/// Parent of the ranking rows: child N holds the row for rank N+1, and that row's first child
	/// must carry a Text. It needs at least as many children as entries returned, up to the 100
	/// requested.
	/// </summary>
	public GameObject rankingcontent;
	public int ismails;
	/// <summary>
	/// String copies of the server's coins and noads values, filled by lataarahat; when the server
	/// omits a key they keep their last value, "0" at first.
	/// </summary>
	public string coins = "0";
	public string noads = "0";
	public string email = "0";
	public string password = "0";
	/// <summary>
	/// Zero-based row index used while filling a leaderboard; reset to 0 before each request and
	/// advanced once per entry.
	/// </summary>
	public int howmanys = 1;
	
	// Use this for initialization
	void Start () {
		// Read once at start; PlayerPrefs returns 0 for a missing key.
		ismails = PlayerPrefs.GetInt("ismails");
		
		
		
		bought = PlayerPrefs.GetInt("bought");
		if(bought == 1)
		{
		}
	}
	
	public void showrestorewindow()
	{
	}
	
	public void hiderestoree()
	{
	}
	/// <summary>
	/// Logs in using the email held by the LeaderboardManager on the rankingbutton object as the
	/// custom ID, creating the account if needed; OnLoginSuccess then uploads coins and premium
	/// state.
	/// </summary>
	public void reggausfabiinjatallennus()
	{
		email = GameObject.Find("rankingbutton").GetComponent<LeaderboardManager>().email;
		
		PlayFabSettings.TitleId = ("YOUR_TITLE_ID");
		var request = new LoginWithCustomIDRequest { CustomId = email, CreateAccount = true};
		PlayFabClientAPI.LoginWithCustomID(request, OnLoginSuccess, OnLoginFailure);
		
	}
	/// <summary>
	/// Download counterpart of the method above. It logs in only when the email is longer than
	/// three characters, and OnLoginSuccess2 then overwrites local coins and premium state from the
	/// server.
	/// </summary>
	public void loginfabiinjalataus()
	{
		email = GameObject.Find("rankingbutton").GetComponent<LeaderboardManager>().email;
		
		if(GameObject.Find("rankingbutton").GetComponent<LeaderboardManager>().email.Length>3)
		{
			PlayFabSettings.TitleId = ("YOUR_TITLE_ID");
			var request = new LoginWithCustomIDRequest { CustomId = email, CreateAccount = true};
			PlayFabClientAPI.LoginWithCustomID(request, OnLoginSuccess2, OnLoginFailure);
		}
	}
	/// <summary>
	/// Starts the time4 leaderboard flow: it shows the loading overlay, logs in with the device
	/// identifier as custom ID (CreateAccount registers it on the first call) and continues in
	/// OnLoginSuccess3. The next three methods are identical except for the success callback, which
	/// selects the timeattack, time8 or manual board.
	/// </summary>
	public void loginfabiinjalatausldeader()
	{
		GameObject go = GameObject.Instantiate(loading, GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation );
		// SetParent with false keeps local values, so the overlay sits 100 units above the Canvas
		// centre once the position below is set.
		go.transform.SetParent(GameObject.Find("Canvas").transform, false);
		
		go.transform.localPosition = new Vector3(0,100,0);
		// OnLoginFailure and the leaderboard callbacks find this overlay again by this tag; Unity
		// requires the tag to be defined in the project.
		go.transform.tag = "loading";
		
		email = SystemInfo.deviceUniqueIdentifier;
		
		PlayFabSettings.TitleId = ("YOUR_TITLE_ID");
		var request = new LoginWithCustomIDRequest { CustomId = email, CreateAccount = true};
		PlayFabClientAPI.LoginWithCustomID(request, OnLoginSuccess3, OnLoginFailure);
		
	}
	
	public void loginfabiinjalatausldeader2()
	{
		GameObject go = GameObject.Instantiate(loading, GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation );
		go.transform.SetParent(GameObject.Find("Canvas").transform, false);
		
		go.transform.localPosition = new Vector3(0,100,0);
		go.transform.tag = "loading";
		
		email = SystemInfo.deviceUniqueIdentifier;
		
		PlayFabSettings.TitleId = ("YOUR_TITLE_ID");
		var request = new LoginWithCustomIDRequest { CustomId = email, CreateAccount = true};
		PlayFabClientAPI.LoginWithCustomID(request, OnLoginSuccess3a, OnLoginFailure);
		
	}
	public void loginfabiinjalatausldeader3()
	{
		GameObject go = GameObject.Instantiate(loading, GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation );
		go.transform.SetParent(GameObject.Find("Canvas").transform, false);
		
		go.transform.localPosition = new Vector3(0,100,0);
		go.transform.tag = "loading";
		
		email = SystemInfo.deviceUniqueIdentifier;
		
		PlayFabSettings.TitleId = ("YOUR_TITLE_ID");
		var request = new LoginWithCustomIDRequest { CustomId = email, CreateAccount = true};
		PlayFabClientAPI.LoginWithCustomID(request, OnLoginSuccess3b, OnLoginFailure);
		
	}
	public void loginfabiinjalatausldeader3b()
	{
		GameObject go = GameObject.Instantiate(loading, GameObject.Find("Canvas").transform.position, GameObject.Find("Canvas").transform.rotation );
		go.transform.SetParent(GameObject.Find("Canvas").transform, false);
		
		go.transform.localPosition = new Vector3(0,100,0);
		go.transform.tag = "loading";
		
		email = SystemInfo.deviceUniqueIdentifier;
		
		PlayFabSettings.TitleId = ("YOUR_TITLE_ID");
		var request = new LoginWithCustomIDRequest { CustomId = email, CreateAccount = true};
		PlayFabClientAPI.LoginWithCustomID(request, OnLoginSuccess3c, OnLoginFailure);
		
	}
	
	void OnLoginSuccess(LoginResult result)
	{
		Debug.Log("Congratulations, you made your first successful API call!");
		tallennarahat();
	}
	void OnLoginSuccess2(LoginResult result)
	{
		Debug.Log("Congratulations, you made your first successful API call!");
		lataarahat();
	}
	
	/// <summary>
	/// Shared by every login path; it logs the error report and removes any loading overlays.
	/// </summary>
	void OnLoginFailure(PlayFabError error)
	{
		Debug.LogWarning("Something went wrong with your first API call.  :(");
		Debug.LogError("Here's some debug information:");
		Debug.LogError(error.GenerateErrorReport());
		respawns = GameObject.FindGameObjectsWithTag("loading");
		foreach(GameObject go in respawns)
		{
			Destroy(go.gameObject); 
		}
	}
	
	void OnLoginSuccess3(LoginResult result)
	{
		Debug.Log("Congratulations, you made your first successful API call!");
		savetaleaderboard();
	}
	void OnLoginSuccess3a(LoginResult result)
	{
		Debug.Log("Congratulations, you made your first successful API call!");
		savetaleaderboard2();
	}
	void OnLoginSuccess3b(LoginResult result)
	{
		Debug.Log("Congratulations, you made your first successful API call!");
		savetaleaderboard2b();
	}
	void OnLoginSuccess3c(LoginResult result)
	{
		Debug.Log("Congratulations, you made your first successful API call!");
		savetaleaderboard2c();
	}
	
	
	/// <summary>
	/// Uploads the local best time4 only when it lies strictly between 1 and 666 seconds, then
	/// continues to paivitanimi. Otherwise it skips straight to lataaleaderboard so the board is
	/// still shown. A failed upload only logs, which ends the chain there.
	/// </summary>
	public void savetaleaderboard()
	{
		if(PlayerPrefs.GetFloat("besttime4")>1 && PlayerPrefs.GetFloat("besttime4")<666)
		{   var request = new UpdatePlayerStatisticsRequest {
				Statistics = new List<StatisticUpdate> {
					new StatisticUpdate {
						// The value is milliseconds, negated so shorter times become larger and
						// rank first on PlayFab's descending leaderboard: a best of 12.345 s
						// becomes 12345 and is stored as -12345.
						StatisticName = "time4",
						Value = -Mathf.RoundToInt((PlayerPrefs.GetFloat("besttime4")*1000))
					}
				}
			};
			PlayFabClientAPI.UpdatePlayerStatistics(request,
				result => {
				Debug.Log ("User statistics updated");
				paivitanimi();
			},
				error => {
				Debug.LogError (error.GenerateErrorReport ());
			});
		}
		else
		{
			lataaleaderboard();
		}
	}
	
	/// <summary>
	/// Same pattern for timeattack, which PlayerPrefs already holds as an integer: any value above
	/// 1 is sent negated without scaling, so 95 is stored as -95.
	/// </summary>
	public void savetaleaderboard2()
	{
		if(PlayerPrefs.GetInt("timeattack")>1)
		{   var request = new UpdatePlayerStatisticsRequest {
				Statistics = new List<StatisticUpdate> {
					new StatisticUpdate {
						StatisticName = "timeattack",
						Value = -PlayerPrefs.GetInt("timeattack")
					}
				}
			};
			PlayFabClientAPI.UpdatePlayerStatistics(request,
				result => {
				Debug.Log ("User statistics updated");
				paivitanimi2();
			},
				error => {
				Debug.LogError (error.GenerateErrorReport ());
			});
		}
		else
		{
			lataaleaderboard2();
		}
	}
	/// <summary>
	/// time8 variant with the same range test and millisecond negation, continuing to paivitanimi3
	/// or lataaleaderboard3.
	/// </summary>
	public void savetaleaderboard2b()
	{
		if(PlayerPrefs.GetFloat("besttime8")>1 && PlayerPrefs.GetFloat("besttime8")<666)
		{   var request = new UpdatePlayerStatisticsRequest {
				Statistics = new List<StatisticUpdate> {
					new StatisticUpdate {
						StatisticName = "time8",
						Value = -Mathf.RoundToInt((PlayerPrefs.GetFloat("besttime8")*1000))
					}
				}
			};
			PlayFabClientAPI.UpdatePlayerStatistics(request,
				result => {
				Debug.Log ("User statistics updated");
				paivitanimi3();
			},
				error => {
				Debug.LogError (error.GenerateErrorReport ());
			});
		}
		else
		{
			lataaleaderboard3();
		}
	}
	/// <summary>
	/// Manual variant that sends besttime4manual as the "manual" statistic, continuing to
	/// paivitanimi3c or lataaleaderboard3c.
	/// </summary>
	public void savetaleaderboard2c()
	{
		if(PlayerPrefs.GetFloat("besttime4manual")>1 && PlayerPrefs.GetFloat("besttime4manual")<666)
		{   var request = new UpdatePlayerStatisticsRequest {
				Statistics = new List<StatisticUpdate> {
					new StatisticUpdate {
						StatisticName = "manual",
						Value = -Mathf.RoundToInt((PlayerPrefs.GetFloat("besttime4manual")*1000))
					}
				}
			};
			PlayFabClientAPI.UpdatePlayerStatistics(request,
				result => {
				Debug.Log ("User statistics updated");
				paivitanimi3c();
			},
				error => {
				Debug.LogError (error.GenerateErrorReport ());
			});
		}
		else
		{
			lataaleaderboard3c();
		}
	}
	
	/// <summary>
	/// Entry point for the time4 board; a player with no saved name goes to the name menu first.
	/// The three variants below do the same for timeattack, time8 and manual, but savename always
	/// resumes the time4 flow.
	/// </summary>
	public void gotoleadernow()
	{
		if(PlayerPrefs.HasKey("myname"))
		{
			loginfabiinjalatausldeader();
		}
		else
		{
			opennamemenu();
		}
	}
	
	public void gotoleadernow3()
	{
		if(PlayerPrefs.HasKey("myname"))
		{
			loginfabiinjalatausldeader2();
		}
		else
		{
			opennamemenu();
		}
	}
	public void gotoleadernow4()
	{
		if(PlayerPrefs.HasKey("myname"))
		{
			loginfabiinjalatausldeader3();
		}
		else
		{
			opennamemenu();
		}
	}
	public void gotoleadernow4b()
	{
		if(PlayerPrefs.HasKey("myname"))
		{
			loginfabiinjalatausldeader3b();
		}
		else
		{
			opennamemenu();
		}
	}
	
	
	public void opennamemenu()
	{
		// Moving the menu to the local origin shows it; savename hides it again by moving it far
		// off screen.
		GameObject.Find("namemenu").GetComponent<Transform>().localPosition = new Vector3(0,0,0);
		
		// Prefills a default name; integer Random.Range excludes the upper bound, so the suffix
		// runs from 0 to 999998.
		GameObject.Find("InputFieldname").GetComponent<InputField>().text =  "Bomber"+UnityEngine.Random.Range(0,999999);  
	}
	/// <summary>
	/// Stores the typed name, hides the menu, shows the name and then starts the time4 leaderboard
	/// flow; paivitanimi sends the name to PlayFab later in that chain.
	/// </summary>
	public void savename()
	{
		PlayerPrefs.SetString("myname", GameObject.Find("InputFieldname").GetComponent<InputField>().text);
		GameObject.Find("namemenu").GetComponent<Transform>().localPosition = new Vector3(99990,9990,0);
		
		GameObject.Find("nametext").GetComponent<Text>().text = PlayerPrefs.GetString("myname");
		
		loginfabiinjalatausldeader();
	}
	/// <summary>
	/// Same as savename plus a button sound, but it only saves and displays the name without
	/// starting any leaderboard flow.
	/// </summary>
	public void savename2()
	{
		GameObject.Find("sound1").GetComponent<sound1>().soitabuttonpush();
		PlayerPrefs.SetString("myname", GameObject.Find("InputFieldname").GetComponent<InputField>().text);
		GameObject.Find("namemenu").GetComponent<Transform>().localPosition = new Vector3(99990,9990,0);
		
		GameObject.Find("nametext").GetComponent<Text>().text = PlayerPrefs.GetString("myname");
	}
	
	/// <summary>
	/// Runs after a score upload so the board lists the saved name as the display name. On success
	/// it loads the time4 board; on error it only logs. paivitanimi2, 3 and 3c differ only in which
	/// board they load next.
	/// </summary>
	public void paivitanimi()
	{
		var request = new UpdateUserTitleDisplayNameRequest { DisplayName =PlayerPrefs.GetString("myname")};
		PlayFabClientAPI.UpdateUserTitleDisplayName(request, result => {
			lataaleaderboard();
			
		}, error => {
			Debug.Log("Got error setting user data Ancestor to Arthur");
			Debug.Log(error.ErrorDetails);
		});
	}
	
	public void paivitanimi2()
	{
		var request = new UpdateUserTitleDisplayNameRequest { DisplayName =PlayerPrefs.GetString("myname")};
		PlayFabClientAPI.UpdateUserTitleDisplayName(request, result => {
			lataaleaderboard2();
			
		}, error => {
			Debug.Log("Got error setting user data Ancestor to Arthur");
			Debug.Log(error.ErrorDetails);
		});
	}
	public void paivitanimi3()
	{
		var request = new UpdateUserTitleDisplayNameRequest { DisplayName =PlayerPrefs.GetString("myname")};
		PlayFabClientAPI.UpdateUserTitleDisplayName(request, result => {
			lataaleaderboard3();
			
		}, error => {
			Debug.Log("Got error setting user data Ancestor to Arthur");
			Debug.Log(error.ErrorDetails);
		});
	}
	
	public void paivitanimi3c()
	{
		var request = new UpdateUserTitleDisplayNameRequest { DisplayName =PlayerPrefs.GetString("myname")};
		PlayFabClientAPI.UpdateUserTitleDisplayName(request, result => {
			lataaleaderboard3c();
			
		}, error => {
			Debug.Log("Got error setting user data Ancestor to Arthur");
			Debug.Log(error.ErrorDetails);
		});
	}
	
	/// <summary>
	/// Fetches the top 100 of the manual statistic, shows the local best, opens the ranking menu,
	/// removes loading overlays, blanks every row and then writes one row per entry.
	/// </summary>
	public void lataaleaderboard3c()
	{
		
		// The counter must restart here because it indexes rankingcontent children from the top.
		howmanys=0;
		var request = new GetLeaderboardRequest {StatisticName = "manual", StartPosition = 0, MaxResultsCount = 100 };
		PlayFabClientAPI.GetLeaderboard(request, result => {
			Debug.Log("Leaderboard version: " + result.Version);
			
			// Same range test as the upload, so a time that was not sent is not shown as "My time"
			// either.
			if(PlayerPrefs.GetFloat("besttime4manual")>1 && PlayerPrefs.GetFloat("besttime4manual")<666)
			{
				GameObject.Find("mydailyscore").GetComponent<Text>().text = "My time: "+PlayerPrefs.GetFloat("besttime4manual")+" S.";
			}
			else
			{
				GameObject.Find("mydailyscore").GetComponent<Text>().text = string.Empty;
			}
			
			respawns = GameObject.FindGameObjectsWithTag("loading");
			
			GameObject.Find("dailyrankingmenu").GetComponent<Transform>().localPosition = new Vector3(0,0,0);
			
			
			foreach(GameObject go in respawns)
			{
				Destroy(go.gameObject); 
			}
			// Every row is blanked first so a board with fewer entries leaves no names from the
			// board shown before.
			respawns = GameObject.FindGameObjectsWithTag("dailytag");
			
			foreach(GameObject go in respawns)
			{   
				go.transform.GetChild(0).gameObject.GetComponent<Text>().text =string.Empty;
				
			}
			
			foreach(PlayerLeaderboardEntry item in result.Leaderboard)
			{
				Debug.Log(howmanys+". "+item.DisplayName+" "+item.StatValue+"S.");  
				
				// StatValue is negated milliseconds, so the minus is stripped and a comma is
				// inserted before the last three digits: -12345 gives "12,345". Values of four
				// digits or fewer take the comma after the first digit, so -5432 gives "5,432".
				if(item.StatValue.ToString().Replace("-",    string.Empty).Length>4)
				{
					// Rows are labelled from 1 while howmanys counts from 0, so the first entry
					// reads "1. Name 12,345 S.".
					rankingcontent.transform.GetChild(howmanys).GetChild(0).GetComponent<Text>().text =(howmanys+1)+". "+item.DisplayName+" "+item.StatValue.ToString().Replace("-",    string.Empty).Insert(item.StatValue.ToString().Replace("-",    string.Empty).Length-3, ",")+" S.";
				}
				else
				{
					rankingcontent.transform.GetChild(howmanys).GetChild(0).GetComponent<Text>().text =(howmanys+1)+". "+item.DisplayName+" "+item.StatValue.ToString().Replace("-",    string.Empty).Insert(1, ",")+" S.";
				}
				
				howmanys=howmanys+1;
			}
		}, FailureCallback);
	}
	
	/// <summary>
	/// Same routine as lataaleaderboard3c, but for the time8 statistic and the besttime8
	/// preference.
	/// </summary>
	public void lataaleaderboard3()
	{
		
		howmanys=0;
		var request = new GetLeaderboardRequest {StatisticName = "time8", StartPosition = 0, MaxResultsCount = 100 };
		PlayFabClientAPI.GetLeaderboard(request, result => {
			Debug.Log("Leaderboard version: " + result.Version);
			
			if(PlayerPrefs.GetFloat("besttime8")>1 && PlayerPrefs.GetFloat("besttime8")<666)
			{
				GameObject.Find("mydailyscore").GetComponent<Text>().text = "My time: "+PlayerPrefs.GetFloat("besttime8")+" S.";
			}
			else
			{
				GameObject.Find("mydailyscore").GetComponent<Text>().text = string.Empty;
			}
			
			respawns = GameObject.FindGameObjectsWithTag("loading");
			
			GameObject.Find("dailyrankingmenu").GetComponent<Transform>().localPosition = new Vector3(0,0,0);
			
			
			foreach(GameObject go in respawns)
			{
				Destroy(go.gameObject); 
			}
			respawns = GameObject.FindGameObjectsWithTag("dailytag");
			
			foreach(GameObject go in respawns)
			{   
				go.transform.GetChild(0).gameObject.GetComponent<Text>().text =string.Empty;
				
			}
			
			foreach(PlayerLeaderboardEntry item in result.Leaderboard)
			{
				Debug.Log(howmanys+". "+item.DisplayName+" "+item.StatValue+"S.");  
				
				if(item.StatValue.ToString().Replace("-",    string.Empty).Length>4)
				{
					rankingcontent.transform.GetChild(howmanys).GetChild(0).GetComponent<Text>().text =(howmanys+1)+". "+item.DisplayName+" "+item.StatValue.ToString().Replace("-",    string.Empty).Insert(item.StatValue.ToString().Replace("-",    string.Empty).Length-3, ",")+" S.";
				}
				else
				{
					rankingcontent.transform.GetChild(howmanys).GetChild(0).GetComponent<Text>().text =(howmanys+1)+". "+item.DisplayName+" "+item.StatValue.ToString().Replace("-",    string.Empty).Insert(1, ",")+" S.";
				}
				
				howmanys=howmanys+1;
			}
		}, FailureCallback);
	}
	
	/// <summary>
	/// Timeattack version; its values are whole numbers, so only the minus sign is stripped and no
	/// comma is added: -95 shows as "95".
	/// </summary>
	public void lataaleaderboard2()
	{
		
		howmanys=0;
		var request = new GetLeaderboardRequest {StatisticName = "timeattack", StartPosition = 0, MaxResultsCount = 100 };
		PlayFabClientAPI.GetLeaderboard(request, result => {
			Debug.Log("Leaderboard version: " + result.Version);
			
			if(PlayerPrefs.GetInt("timeattack")>1)
			{
				// The "#" format prints the integer without grouping; the test above keeps zero,
				// which this format prints as nothing, from reaching it.
				GameObject.Find("mydailyscore").GetComponent<Text>().text = "My time: "+PlayerPrefs.GetInt("timeattack").ToString("#")+" S.";
			}
			else
			{
				GameObject.Find("mydailyscore").GetComponent<Text>().text = string.Empty;
			}
			
			respawns = GameObject.FindGameObjectsWithTag("loading");
			
			GameObject.Find("dailyrankingmenu").GetComponent<Transform>().localPosition = new Vector3(0,0,0);
			
			
			foreach(GameObject go in respawns)
			{
				Destroy(go.gameObject); 
			}
			respawns = GameObject.FindGameObjectsWithTag("dailytag");
			
			foreach(GameObject go in respawns)
			{   
				go.transform.GetChild(0).gameObject.GetComponent<Text>().text =string.Empty;
				
			}
			
			foreach(PlayerLeaderboardEntry item in result.Leaderboard)
			{
				Debug.Log(howmanys+". "+item.DisplayName+" "+item.StatValue+"M.");  
				
				rankingcontent.transform.GetChild(howmanys).GetChild(0).GetComponent<Text>().text =(howmanys+1)+". "+item.DisplayName+" "+item.StatValue.ToString().Replace("-",    string.Empty)+" S.";
				
				howmanys=howmanys+1;
			}
		}, FailureCallback);
	}
	
	/// <summary>
	/// time4 version of the same display routine, reading besttime4 for the local line.
	/// </summary>
	public void lataaleaderboard()
	{
		howmanys=0;
		var request = new GetLeaderboardRequest {StatisticName = "time4", StartPosition = 0, MaxResultsCount = 100 };
		PlayFabClientAPI.GetLeaderboard(request, result => {
			Debug.Log("Leaderboard version: " + result.Version);
			
			if(PlayerPrefs.GetFloat("besttime4")>1 && PlayerPrefs.GetFloat("besttime4")<666)
			{
				GameObject.Find("mydailyscore").GetComponent<Text>().text = "My time: "+PlayerPrefs.GetFloat("besttime4").ToString()+" S.";
			}
			else
			{
				GameObject.Find("mydailyscore").GetComponent<Text>().text = string.Empty;
			}
			
			respawns = GameObject.FindGameObjectsWithTag("loading");
			
			foreach(GameObject go in respawns)
			{
				Destroy(go.gameObject); 
			}
			respawns = GameObject.FindGameObjectsWithTag("dailytag");
			
			foreach(GameObject go in respawns)
			{   
				go.transform.GetChild(0).gameObject.GetComponent<Text>().text =string.Empty;
			}
			
			foreach(var item in result.Leaderboard)
			{
				Debug.Log(howmanys+". "+item.DisplayName+" "+item.StatValue+"M.");  
				
				if(item.StatValue.ToString().Replace("-",    string.Empty).Length>4)
				{
					rankingcontent.transform.GetChild(howmanys).GetChild(0). GetComponent<Text>().text =(howmanys+1)+". "+item.DisplayName+" "+item.StatValue.ToString().Replace("-",    string.Empty).Insert(item.StatValue.ToString().Replace("-",    string.Empty).Length-3, ",") +" S.";
				}
				else
				{
					rankingcontent.transform.GetChild(howmanys).GetChild(0). GetComponent<Text>().text =(howmanys+1)+". "+item.DisplayName+" "+item.StatValue.ToString().Replace("-",    string.Empty).Insert(1, ",") +" S.";
				}
				
				howmanys=howmanys+1;
			}
		}, FailureCallback);
		// Unlike the other boards, the menu is moved into view right after the request is sent
		// rather than inside the callback, so it appears before the result arrives.
		GameObject.Find("dailyrankingmenu").GetComponent<Transform>().localPosition = new Vector3(0,0,0);
	}
	
	/// <summary>
	/// Error handler for every leaderboard fetch; it only logs, leaving loading overlays and rows
	/// as they were.
	/// </summary>
	void FailureCallback(PlayFabError error)
	{
		Debug.LogError(error.GenerateErrorReport());
	}
	
	
	/// <summary>
	/// Uploads coins and the ispremium flag under the user data keys "coins" and "noads";
	/// lataarahat reads the same keys back, so the names must match.
	/// </summary>
	public void tallennarahat()
	{
		var request = new UpdateUserDataRequest
		{
			Data = new Dictionary<string, string>
			{
				{"coins", PlayerPrefs.GetInt("coins").ToString()},
				{"noads",PlayerPrefs.GetInt("ispremium").ToString()}
			}
		};
		PlayFabClientAPI.UpdateUserData(request, result => {
			Debug.Log("Successfully updated user data");
		}, error => {
			Debug.Log("Got error setting user data Ancestor to Arthur");
			Debug.Log(error.ErrorDetails);
		});
	}
	public void lataarahat()
	{
		// With Keys left null the request does not restrict which keys come back; the loop below
		// keeps only coins and noads.
		var request = new GetUserDataRequest()
		{
			PlayFabId = string.Empty,
			Keys = null
		};
		PlayFabClientAPI.GetUserData(request, result => {
			Debug.Log("Got user data:");
			
			// With no data on the server nothing local is changed and the scene is not reloaded.
			if ((result.Data == null || result.Data.Count == 0)) {
				Debug.Log("No user data available");
			} else {
				foreach (var item in result.Data) {
					Debug.Log("    " + item.Key + " == " + item.Value.Value);
					
					if(item.Key=="coins")
					{
						coins= item.Value.Value;
					}
					if(item.Key=="noads")
					{
						noads= item.Value.Value;
					}
				}
				
				// int.Parse needs numeric strings; tallennarahat writes them with int.ToString,
				// and a key missing from the result leaves the field's previous value.
				PlayerPrefs.SetInt("coins",int.Parse(coins));
				PlayerPrefs.SetInt("ispremium",int.Parse(noads));
				
				// After a restore every unlock flag is cleared: the 17 numbered ones and
				// unlockedmaa1 to unlockedmaa9.
				PlayerPrefs.SetInt("unlocked1",0);
				PlayerPrefs.SetInt("unlocked2",0);
				PlayerPrefs.SetInt("unlocked3",0);
				PlayerPrefs.SetInt("unlocked4",0);
				PlayerPrefs.SetInt("unlocked5",0);
				PlayerPrefs.SetInt("unlocked6",0);
				PlayerPrefs.SetInt("unlocked7",0);	
				PlayerPrefs.SetInt("unlocked8",0);	
				PlayerPrefs.SetInt("unlocked9",0);
				
				PlayerPrefs.SetInt("unlocked10",0);
				PlayerPrefs.SetInt("unlocked11",0);
				PlayerPrefs.SetInt("unlocked12",0);
				PlayerPrefs.SetInt("unlocked13",0);
				PlayerPrefs.SetInt("unlocked14",0);
				PlayerPrefs.SetInt("unlocked15",0);
				PlayerPrefs.SetInt("unlocked16",0);	
				PlayerPrefs.SetInt("unlocked17",0);	
				
				PlayerPrefs.SetInt("unlockedmaa1",0);
				PlayerPrefs.SetInt("unlockedmaa2",0);
				PlayerPrefs.SetInt("unlockedmaa3",0);
				PlayerPrefs.SetInt("unlockedmaa4",0);
				PlayerPrefs.SetInt("unlockedmaa5",0);
				PlayerPrefs.SetInt("unlockedmaa6",0);
				PlayerPrefs.SetInt("unlockedmaa7",0);
				
				PlayerPrefs.SetInt("unlockedmaa8",0);
				PlayerPrefs.SetInt("unlockedmaa9",0);
				// Reloads the scene at build index 0 once the preferences have been rewritten;
				// this runs only when data was found.
				Application.LoadLevel(0);
			}
		}, error => {
			Debug.Log("Got error retrieving user data:");
			Debug.Log(error.ErrorMessage);
		});
	}
}
