using UnityEngine;

public class loadinglevelman : MonoBehaviour
{
	void load()//loading menu
	{
		UnityEngine.SceneManagement.SceneManager.LoadScene("Main Menu");
	}
	void Update()//making the load go by itself
	{
		// Called every frame, so load gets scheduled repeatedly; the first fires after three
		// seconds.
		Invoke ("load",3.0f);
	}
}
