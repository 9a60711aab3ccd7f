/*
 * Keeps the last awakened instance and marks a finished game.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {

	public static GameManager Instance { get; private set; }

	void Awake () {
		Instance = this;
	}

	public void GameFinish () {
		MenuManager.isGameFinish = true;
	}
}
