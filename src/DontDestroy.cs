using UnityEngine;

public class DontDestroy : MonoBehaviour
{
	void Awake()//dont destroys on load
	{
		// Keeps this object alive across scene loads; duplicates pile up on re-entry.
		DontDestroyOnLoad(this);

	}
}
