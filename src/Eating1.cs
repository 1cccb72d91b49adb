/*
 * When the Mouse touches this food, it destroys the food, adds 10 points and adds three seconds to
 * the countdown on the Time object.
 */
using UnityEngine;

public class Eating1 : MonoBehaviour
{
	timer1 clock;
	void Start()
	{
		clock = GameObject.Find ("Time").GetComponent<timer1>();
	}
	void OnTriggerEnter2D(Collider2D col)//destroys food on colliding
	{
		if(col.gameObject == GameObject.Find("Mouse"))
		{
			
			
			Destroy(gameObject);
			Score.points = Score.points + 10;
			clock.addtime ();
		
			}
		}
}
