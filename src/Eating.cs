/*
 * Destroys this food object when the object named Mouse enters its trigger, without changing the
 * score.
 */
using UnityEngine;

public class Eating : MonoBehaviour
{
	void OnTriggerEnter2D(Collider2D col)//when collided
	{
		if(col.gameObject == GameObject.Find("Mouse"))
		{
			
			print ("done");
			Destroy(gameObject);//destroys food
			
			
		}
	}
}
