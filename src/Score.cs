/*
 * Each frame shows the stored Score and highscore, raises highscore when Score exceeds it, and on
 * a held click on Play resets Score and loads Main.
 */
using UnityEngine;

[System.Serializable]
public class Score : MonoBehaviour {
	
	public int score;
	public int highscore;
	public TextMesh scoretext;
	public TextMesh highscoretext;
	
	Ray ray;
	RaycastHit rayCastHit;

	void Update () {
    
			highscoretext.text = "HighScore\n"+ PlayerPrefs.GetInt("highscore");
      
			scoretext.text = "Score\n"+ PlayerPrefs.GetInt("Score");
    
			
			score = PlayerPrefs.GetInt("Score");
			highscore = PlayerPrefs.GetInt("highscore");
			// The highscore text is set before this update, so a new record shows one frame late.
			if (score > highscore) 
				PlayerPrefs.SetInt("highscore",score);
			
			if (Input.GetMouseButton(0)) {
             ray = Camera.main.ScreenPointToRay(Input.mousePosition);
             if (Physics.Raycast(ray, out rayCastHit)){
             	if (rayCastHit.transform.name == "Play"){
						PlayerPrefs.SetInt("Score",0);
             			Application.LoadLevel("Main");
						}
        		}
			}
	}
}
