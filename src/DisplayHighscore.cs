using UnityEngine;
using UnityEngine.UI;

public class DisplayHighscore : MonoBehaviour
{
	int score;
	Text tex;
	int highscore;
	// Use this for initialization
	void Start ()
	{
		Score.survival = false;
		tex = GetComponent<Text>();
		score = Score.points;
		if (PlayerPrefs.HasKey("Runrun")){
				highscore = PlayerPrefs.GetInt("Runrun");
			}
			// highscore stays 0 when no key exists, so any positive score sets it.
			if (score > highscore){
				PlayerPrefs.SetInt("Runrun", score);
					PlayerPrefs.Save();
			}

			// Shows the value read before this save, not the new score.
			tex.text = "Previous HighScore:" + highscore;
	}

}
