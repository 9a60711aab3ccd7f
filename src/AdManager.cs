/*
 * Shows a Unity Ads placement on request. When the viewer watches it to the end, it adds 100 coins
 * to PlayerPrefs and swaps the start menu for the character selection panel. The SDK is
 * initialized in Awake, with test mode on, so that it is set up before any ShowAd call.
 */
using System;

using UnityEngine;

using System.Collections;

using UnityEngine.Advertisements;



public class AdManager : MonoBehaviour

{
	public GameObject CharacterChoose;
	public GameObject StartMenu;

	[SerializeField]
	string productID = "YOUR_UNITY_ADS_GAME_ID";
	
	void Awake () {
		Advertisement.Initialize(productID,true);
	}

	public void ShowAd(string zone = "" )
	{
		// An empty zone becomes null, so IsReady and Show use the default placement; if no ad is
		// ready, nothing happens and no coins are given.
		if (string.Equals(zone,string.Empty))
		{
			zone = null;
			
		}
		ShowOptions options = new ShowOptions();
		options.resultCallback = AdCallbackhandler;
		if (Advertisement.IsReady(zone))
		{
			Advertisement.Show(zone,options);
		}

	}
	void AdCallbackhandler(ShowResult result)
	{
		switch(result)
		{
		case ShowResult.Finished:
			// Reads the saved total, starting from 0 if none exists, and stores it plus 100; for
			// example, 250 becomes 350.
			int current = PlayerPrefs.GetInt(GlobalValue.Coins, 0);
				current += 100;
				PlayerPrefs.SetInt (GlobalValue.Coins, current);
				Debug.Log ("Coin Purchase Complete.");
				OpenCharacterChoose ();

			break;
		case ShowResult.Skipped:
			break;
		case ShowResult.Failed:
			break;
		}
	}

	public void OpenCharacterChoose()
	{
		StartMenu.SetActive (false);
		CharacterChoose.SetActive (true);
	}
	

	IEnumerator WaitForAd()
	
	{
		// Saves the current time scale and pauses the game, waits one frame, then waits until the
		// ad stops showing before restoring the saved scale.
		float currentTimeScale = Time.timeScale;
		Time.timeScale = 0f;
		yield return null;
		while (Advertisement.isShowing)
		yield return null;
		Time.timeScale = currentTimeScale;
	}
}
