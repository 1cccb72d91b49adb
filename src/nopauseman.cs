/*
 * Button handlers that load a named scene, or that show an ad if one is ready and then quit.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class nopauseman : MonoBehaviour
{

	public void Loadlvl (string level)//for buttons not to show pause
	{
		UnityEngine.SceneManagement.SceneManager.LoadScene (level);
	}
	public void Exit()
	{
		if (Advertisement.IsReady())
		{
			Advertisement.Show();
		}
		Application.Quit();
	}
}
