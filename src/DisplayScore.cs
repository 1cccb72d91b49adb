using UnityEngine;
using UnityEngine.UI;

public class DisplayScore : MonoBehaviour
{
	Text tex;
	// Use this for initialization
	void Start ()
	{
		Score.survival = false;
		tex = GetComponent<Text>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Reads the shared static every frame so eating updates the display live.
		tex.text = "Score:" + Score.points;

	}
}
