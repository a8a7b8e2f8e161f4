/*
 * Reports player actions as custom analytics events, with one public parameterless method per
 * event, so buttons or other scripts can call them directly. Most methods send a single parameter
 * that repeats the event name with an empty string, so only the occurrence is recorded. bikesiin,
 * tracks, doublecoins and playday instead attach integers read from PlayerPrefs at the moment of
 * the call. No state is kept between calls.
 */
using UnityEngine;
using UnityEngine.Analytics;
using System.Collections.Generic;
public class eventtracker : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	public void rankinglistaan(){
		// The empty-string value carries no data, so the event name alone identifies the action;
		// the methods through rahaosto3ads repeat this pattern.
		Analytics.CustomEvent ("rankinglistaan", new Dictionary<string, object>
			{
				{ "rankinglistaan", string.Empty },
			});
	}
	public void rankinglistaan2(){
		Analytics.CustomEvent ("rankinglistaan2", new Dictionary<string, object>
			{
				{ "rankinglistaan2", string.Empty },
			});
	}
	public void avaapartsmenun(){
		Analytics.CustomEvent ("avaapartsmenun", new Dictionary<string, object>
			{
				{ "avaapartsmenun", string.Empty },
			});
	}
	public void shadows(){
		Analytics.CustomEvent ("shadows", new Dictionary<string, object>
			{
				{ "shadows", string.Empty },
			});
	}
	public void avaapaintmenun(){
		Analytics.CustomEvent ("avaapaintmenun", new Dictionary<string, object>
			{
				{ "avaapaintmenun", string.Empty },
			});
	}
	public void avaatriplan(){
		Analytics.CustomEvent ("avaatriplan", new Dictionary<string, object>
			{
				{ "avaatriplan", string.Empty },
			});
	}
	public void ostaapartsin(){
		Analytics.CustomEvent ("ostaapartsin", new Dictionary<string, object>
			{
				{ "ostaapartsin", string.Empty },
			});
	}
	public void ostaapaintin(){
		Analytics.CustomEvent ("ostaapaintin", new Dictionary<string, object>
			{
				{ "ostaapaintin", string.Empty },
			});
	}
	public void rahaosto1(){
		Analytics.CustomEvent ("rahaosto1", new Dictionary<string, object>
			{
				{ "rahaosto1", string.Empty },
			});
	}
	public void rahaosto2(){
		Analytics.CustomEvent ("rahaosto2", new Dictionary<string, object>
			{
				{ "rahaosto2", string.Empty },
			});
	}
	public void rahaosto3ads(){
		Analytics.CustomEvent ("rahaosto3ads", new Dictionary<string, object>
			{
				{ "rahaosto3ads", string.Empty },
			});
	}
	public void bikesiin(){
		// Both values are read from PlayerPrefs at send time; GetInt returns 0 for a key that was
		// never saved, so a missing coin total or mopo value is reported as 0.
		Analytics.CustomEvent ("bikesiin", new Dictionary<string, object>
			{
				{ "coinssei", PlayerPrefs.GetInt("coins") },
				{ "bike", PlayerPrefs.GetInt("mopo") },
			});
	}
	public void tracks(){
		// Sends the integer stored under maa as the track parameter, read when called.
		Analytics.CustomEvent ("tracks", new Dictionary<string, object>
			{
				{ "track", PlayerPrefs.GetInt("maa")},
			});
	}
	public void invitee(){
		Analytics.CustomEvent ("invitee", new Dictionary<string, object>
			{
				{ "invitee", string.Empty},
			});
	}
	public void faceleaderiin(){
		Analytics.CustomEvent ("faceleaderiin", new Dictionary<string, object>
			{
				{"faceleaderiin", string.Empty},
			});
	}
	public void experttiin(){
		Analytics.CustomEvent ("experttiin", new Dictionary<string, object>
			{
				{"experttiin", string.Empty},
			});
	}
	public void sharee(){
		Analytics.CustomEvent ("sharee", new Dictionary<string, object>
			{
				{"sharee", string.Empty},
			});
	}
	public void doublecoins(){
		// Sends the saved coin total as it stands at the moment of the call.
		Analytics.CustomEvent ("doublecoins", new Dictionary<string, object>
			{
				{ "coins", PlayerPrefs.GetInt("coins") },
			});
	}
	public void restart(){
		Analytics.CustomEvent ("restart", new Dictionary<string, object>
			{
				{"restart", string.Empty},
			});
	}
	public void playday(){
		// Sends the day count saved under howmanyday as the dayis parameter.
		Analytics.CustomEvent ("playday", new Dictionary<string, object>
			{
				{ "dayis", PlayerPrefs.GetInt("howmanyday") },
			});
	}



}
