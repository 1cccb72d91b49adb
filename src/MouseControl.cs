/*
 * Moves this object toward the first touch each frame, at a speed that grows with the score, and
 * turns it to follow the touch.
 */
using UnityEngine;

public class MouseControl : MonoBehaviour
{
	Vector3 lastpos;
	Vector3 touchpos;
	float speed;
	// Use this for initialization
	void Start ()//resetting
	{
	
		lastpos = transform.position;
		speed = 5.0f;
	}
	
	// Update is called once per frame
	void Update ()//moving character 
	{
		if(Score.points > 50){
			// Integer division: 57 points gives a speed of 5 and 60 gives 6, so the speed first
			// rises above the starting 5 at 60.
			speed = Score.points / 10;
		}
		if (Input.touchCount == 0)
			return;
		touchpos = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
		transform.position = Vector2.MoveTowards(transform.position, touchpos, speed * Time.deltaTime);
		Vector3 direction = lastpos - touchpos;
		float rotangle = Mathf.Atan2(direction.y,direction.x) * Mathf.Rad2Deg;
		transform.rotation = Quaternion.AngleAxis(rotangle, Vector3.forward);
		lastpos = transform.position;
	}
}
