using UnityEngine;
using UnityEngine.UI;

public class timer : MonoBehaviour

	
{

		Text tex;
		// Use this for initialization
		float time = 25.0f;
		void Start ()
		{
			tex = GetComponent<Text> ();
			
		}
	
		// Update is called once per frame
		void Update ()
		{
			time = time - Time.deltaTime;
			tex.text=time.ToString ();
		// Load is requested every frame below zero until the scene changes.
		if (time < 0)//if done going to lose
			{
				UnityEngine.SceneManagement.SceneManager.LoadScene("Lose");
			}
		}
}
