/*
 * Signs the local player in through Unity's Social API. On success it stores the player's name and
 * id and brings the shop menu into view. The string and number fields are set in the inspector.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LeaderboardManager : MonoBehaviour
{


	public string leaderboardwheelie;
	public string leaderboardendo;
	public string leaderboardtotal;
	public string leaderboardtaillight;
	public string leaderboardlava;
	public string leaderboarddrift;
	public string leaderboardhyppy;
	public string leaderboarddriftmeter;
	public string leaderboardfly;
	public string leaderboardchallenge;

	public string leaderboardfastest;
	public string leaderboardtimeattack;
	public string leaderboardtimeattack2;
	public string leaderboardtimeattack3;
	public string leaderboardtimeattack4;
	/// <summary>
	/// email and myname keep these defaults until a successful sign-in overwrites them.
	/// </summary>
	public string email="ggg";
	public string myname="wtf";
	public float enkka;
	public int enkka2;
	public float enkka3;
    void Start() 
    {
        

    }

    public void kirjaaennenostoo()
    {
         // Authenticate calls back later with the outcome, so the fields are set when sign-in
         // finishes, not when this method returns.
         Social.localUser.Authenticate((bool success) =>
        {
            if (success)
            {
                Debug.Log("Authentication successful"+Social.localUser.userName+Social.localUser.id);
				// The user name and id are joined with no separator; name ab and id 12 give ab12.
				email=Social.localUser.userName+Social.localUser.id;
				myname=Social.localUser.userName;
				// Placing shopmenu at its parent's origin brings it into view; on failure it stays
				// where it was.
				GameObject.Find("shopmenu").GetComponent<Transform>().localPosition=new Vector3(0,0,0);
            }
            else
            {
                Debug.Log("Authentication failed");
            }
        });


	}

	public int denied;
    public void AuthenticateToGameCenter()
    {


	}


	public void addscoretolongesttail()
	{
		
	}

	public void addscoretofastest()
	{

	}

	public void addscoretotimeattack1()
	{
	}

	public void addscoretotimeattack2()
	{
	}
	public void addscoretotimeattack3()
	{
	}
	public void addscoretotimeattack4()
	{
	}

	public void addscoretodriftmeter()
    {

    }

	public void addscoretohyppy()
	{

	}

	public void addscoretodrift()
	{

	}

	public void addscoretolava()
	{

	}

	public void addscoretochallenge()
	{

	}

	public void addscoretofly()
	{

	}


    public void addscoretolongestwheelie()
    {

	}

	public void addscoretolongestendo()
	{

	}

	public void totalwheelies()
	{

	}

    public void ShowLeaderboard()
    {
		
    }


	
}
