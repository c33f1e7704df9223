/*
 * Holds the player and extinguisher objects, and keeps the last awakened instance in a static
 * field.
 */
using UnityEngine;

public class GamePlaymanager : MonoBehaviour {
	public static GamePlaymanager _instance;
	public GameObject[] players;
	public GameObject feAction;
	public GameObject feCarrying;
	void Awake() {
		_instance = this;
	}
}
