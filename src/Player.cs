using UnityEngine;

// Marks the player's object.
public class Player : MonoBehaviour {
}
