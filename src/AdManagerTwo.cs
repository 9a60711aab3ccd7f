/*
 * Plays the "video" placement once a game ends, then shows the game-finish panel whether the ad
 * finished, was skipped, failed or was never ready. The static MenuManager.isGameFinish flag is
 * the trigger, and Update polls it every frame.
 */
using System;

using UnityEngine;

using System.Collections;

using UnityEngine.Advertisements;



public class AdManagerTwo : MonoBehaviour

{
	public GameObject gameFinish;
	[SerializeField]
	string productID = "YOUR_UNITY_ADS_GAME_ID";
	
	
	void Awake () {
		Advertisement.Initialize(productID,true);
	}
	
	public void ShowAd(string zone = "" )
	{
		if (string.Equals(zone,string.Empty))
		{
			zone = null;
			
		}
		ShowOptions options = new ShowOptions();
		options.resultCallback = AdCallbackhandler;
		if (Advertisement.IsReady(zone))
		{
			// The flag is cleared before Show, so Update does not call ShowAd again on later
			// frames while the ad is running.
			MenuManager.isGameFinish = false;
			Advertisement.Show(zone,options);
		}
		else
		{
			// With no ad ready, the panel is shown straight away, so the game end never waits on
			// an ad.
			MenuManager.isGameFinish = false;
			gameFinish.SetActive(true);
		}
		
	}
	void AdCallbackhandler(ShowResult result)
	{
		switch(result)
		{
		case ShowResult.Finished:
				MenuManager.isGameFinish = false;
				gameFinish.SetActive(true);
			
			break;
		case ShowResult.Skipped:
			MenuManager.isGameFinish = false;
			gameFinish.SetActive(true);
			break;
		case ShowResult.Failed:
			MenuManager.isGameFinish = false;
			gameFinish.SetActive(true);
			break;
		}
	}

void Update()
{
	if (MenuManager.isGameFinish){
		ShowAd("video");

}

}
	
	
	IEnumerator WaitForAd()
		
	{
		float currentTimeScale = Time.timeScale;
		Time.timeScale = 0f;
		yield return null;
		while (Advertisement.isShowing)
			yield return null;
		Time.timeScale = currentTimeScale;
	}
}
