/*
 * Ends the game when a Player enters this trigger and reports levelsCompleted as a leaderboard
 * score through Social.
 */
using UnityEngine;


using UnityEngine.SocialPlatforms.GameCenter;


public class GameFinishFlag : MonoBehaviour
{
	public int levelsCompleted;
	
	void OnTriggerEnter2D (Collider2D other)	{
		
		// Colliders without a Player component are ignored.
		if(other.gameObject.GetComponent<Player>() == null){
			return;
		}
		GameManager.Instance.GameFinish();
		
		Social.ReportScore (levelsCompleted, "YOUR_LEADERBOARD_ID", success => {
			return;
		});
		
		
		
		Debug.Log(levelsCompleted);
		
	}
}
