using UnityEngine;

public class StopMusic : MonoBehaviour
{
	GameObject stop;
	// Use this for initialization
	void Start ()
	{
		// Needs a persistent object named "Game Music" with an AudioSource.
		stop = GameObject.Find ("Game Music");
		
	}
	
	public void startmusic()//starting music
	{
		stop.GetComponent<AudioSource>().enabled=true;
		
	}
	public void stopsmusic()//stopping music
	{
		stop.GetComponent<AudioSource>().enabled=false;
	}
}
