using UnityEngine;
using UnityEngine.Advertisements;

public class backbutton : MonoBehaviour
{
	bool pressed;

	void Update()
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			// The first Escape shows an ad; a second one quits.
			if (pressed == true)
				Application.Quit ();
			else if (Advertisement.IsReady ())
			{
				pressed = true;
				Advertisement.Show ();
			}
		}
	}
}
