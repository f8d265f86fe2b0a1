/*
 * Start clears the GameOver flag and increments GameNo when the stored Score is 0.
 */
using UnityEngine;

[System.Serializable]
public class General : MonoBehaviour {
	public GameObject GameOver;
	public GameObject Off;
	void Start () {
		PlayerPrefs.SetInt("GameOver",0);
		if (PlayerPrefs.GetInt("Score") == 0)
			PlayerPrefs.SetInt("GameNo",PlayerPrefs.GetInt("GameNo")+1);
	}
	
	void Update () {
		if (PlayerPrefs.GetInt ("GameOver") == 1) {
			GameOver.SetActive(true);
			Off.SetActive(false);
			// Clearing the flag makes the swap run once each time OnTouch sets it.
			PlayerPrefs.SetInt ("GameOver", 0);
		}
	}
}
