using UnityEngine;
using UnityEngine.UI;

public class DisplayHighscore : MonoBehaviour
{
	int time;
	Text tex;
	int runrun;
	// Use this for initialization
	void Start ()
	{
		Score.survival = false;
		tex = GetComponent<Text>();
		time = Score.points;
		if (PlayerPrefs.HasKey("Runrun")){
				runrun = PlayerPrefs.GetInt("Runrun");
			}
			// runrun stays 0 when no key exists, so any positive score sets it.
			if (time > runrun){
				PlayerPrefs.SetInt("Runrun", time);
					PlayerPrefs.Save();
			}

			// Shows the value read before this save, not the new score.
			tex.text = "Previous HighScore:" + runrun;
	}

}
