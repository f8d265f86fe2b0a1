/*
 * On any collision, increments the stored Score and reloads Main, and each frame the text shows
 * the stored Score.
 */
using UnityEngine;

[System.Serializable]
public class Finish : MonoBehaviour {
	
	public int Score;
	public TextMesh ScoreText;
	void OnCollisionEnter(Collision collision){
		Score = PlayerPrefs.GetInt("Score");
		Score++;
		PlayerPrefs.SetInt("Score",Score);
		Application.LoadLevel("Main");
	}
	void Update () {
		ScoreText.text = "Score : "+ PlayerPrefs.GetInt("Score");
	}
}
