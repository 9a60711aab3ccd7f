using UnityEngine;

public class MenuManager : MonoBehaviour {

	// Set when a game is finished; read and cleared by the ad scripts.
	public static bool isGameFinish;
}
