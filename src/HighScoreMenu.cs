/*
 * Menu that resets Score to 0 on start, shows the stored highscore each frame, and loads Main when
 * a held click raycasts onto an object named Play.
 */
using UnityEngine;

[System.Serializable]
public class HighScoreMenu : MonoBehaviour {
	public TextMesh highscoretext;
	void Start () {
		PlayerPrefs.SetInt("Score",0);
	}
	Ray ray;
	RaycastHit rayCastHit;
	void Update () {
		highscoretext.text = "HighScore\n"+ PlayerPrefs.GetInt("highscore");
        if (Input.GetMouseButton(0)) {
             ray = Camera.main.ScreenPointToRay(Input.mousePosition);
             if (Physics.Raycast(ray, out rayCastHit)){
             			if (rayCastHit.transform.name == "Play")
             			Application.LoadLevel("Main");
        		}
		}
	}
}
