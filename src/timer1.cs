using UnityEngine;
using UnityEngine.UI;

public class timer1 : MonoBehaviour {

	
	Text tex;
	// Use this for initialization
	float time = 30.0f;
	void Start ()
	{
		// Entering survival resets score and marks the mode so losing routes to End.
		Score.survival = true;
		Score.points = 0;
		tex = GetComponent<Text> ();
		
	}
	
	// Update is called once per frame
	void Update ()
	{

		time = time - Time.deltaTime;
		tex.text=time.ToString ();
		if (time < 0)
		{
			UnityEngine.SceneManagement.SceneManager.LoadScene("End");
		}
	}
	public void addtime()
	{
		// Each cheese eaten grants three extra seconds.
		time = time + 3;
	}
}
