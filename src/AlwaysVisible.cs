using UnityEngine;

public class AlwaysVisible : MonoBehaviour {

	public GameObject gameContainer;

	// Use this for initialization
	void Start () {
        // Turns the container on even if the scene saved it inactive.
        gameContainer.SetActive (true);
	
	}

}
