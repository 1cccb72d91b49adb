using UnityEngine;
using UnityEngine.Advertisements;

public class backbutton : MonoBehaviour
{
	bool pressed;

	void Update()
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			// The first Escape shows an ad if one is ready; a second one quits.
			if (pressed == true)
				Application.Quit ();
			else
			{
				pressed = true;
				if (Advertisement.IsReady ())
					Advertisement.Show ();
			}
		}
	}
}
