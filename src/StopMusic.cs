using UnityEngine;

public class StopMusic : MonoBehaviour
{
	GameObject music;
	// Use this for initialization
	void Start ()
	{
		// Needs a persistent object named "Game Music" with an AudioSource.
		music = GameObject.Find ("Game Music");
		
	}
	
	public void startmusic()//starting music
	{
		music.GetComponent<AudioSource>().enabled=true;
		
	}
	public void stopsmusic()//stopping music
	{
		music.GetComponent<AudioSource>().enabled=false;
	}
}
