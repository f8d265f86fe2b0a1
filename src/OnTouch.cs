/*
 * Sets the GameOver flag, read by General, when a Ball-tagged collider enters.
 */
using UnityEngine;

[System.Serializable]
public class OnTouch : MonoBehaviour {
	void OnTriggerEnter (Collider collision) {
		if (collision.gameObject.tag == "Ball")
			PlayerPrefs.SetInt("GameOver",1);
	}
}
