/*
 * When the object named Mouse enters this trigger, it is destroyed and the End scene loads in
 * survival mode, otherwise the Lose scene.
 */
using UnityEngine;

public class CatAIanim : MonoBehaviour
{
	void OnTriggerEnter2D(Collider2D col)//when collided
	{
		if(col.gameObject == GameObject.Find("Mouse"))
		{	Destroy(col.gameObject);//destroys mouse
			if (Score.survival){
			UnityEngine.SceneManagement.SceneManager.LoadScene("End");
		}
			else
			{
			UnityEngine.SceneManagement.SceneManager.LoadScene("Lose");//loads lose scene
		}
	}
	}

}
