using UnityEngine;

public class LevelMgr : MonoBehaviour
{
	bool paused;
	public GameObject pausemenu;
	// Use this for initialization
	void Start ()//unpause
	{
	
		// Resets time scale, since a paused game leaving the scene would stay frozen.
		Time.timeScale = 1;
	}
	public void Loadlvl (string level)//go to next lvl
	
	{
		UnityEngine.SceneManagement.SceneManager.LoadScene (level);
	}
	public void Exit()//quit
	{
		Application.Quit();
	}
	/// <summary>
	/// Toggles between paused and running; pausemenu must be assigned in the inspector.
	/// </summary>
	public void pause()//to pause game
	{
		if (paused)
		{
			Time.timeScale=1;
			paused = false;
			pausemenu.SetActive(false);
			
		}
		else
		{
			Time.timeScale=0;
			paused = true;
			pausemenu.SetActive(true);
		}
		
	}
}
