/*
 * Static score and survival flag, read and set by scripts across scenes.
 */
using UnityEngine;

public class Score : MonoBehaviour
{
public static int points;
public static bool survival;
	void Awake()
	{
		DontDestroyOnLoad(this);
		
	}
}
