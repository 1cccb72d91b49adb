using UnityEngine;

public class DontDestroy : MonoBehaviour
{
	void Awake()//dont destroys on load
	{
		// Keeps one copy of this object alive across scene loads.
		if (GameObject.Find (name) != gameObject)
			Destroy (gameObject);
		else
			DontDestroyOnLoad(this);

	}
}
