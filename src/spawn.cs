/*
 * When no child of this object holds a cheese, puts a new cheese at a random position under each
 * child.
 */
using UnityEngine;

public class spawn : MonoBehaviour
{
	public GameObject cheese;
	float x,y;
	void spawning()
	{
		
		foreach (Transform obj in transform)
			{
				x = Random.Range (-8f,8f);//randomising for random spawn
				y = Random.Range(-4.5f,4.5f);
				GameObject item;
				item = Instantiate(cheese,new Vector3(x,y,0),Quaternion.identity);
				item.transform.parent = obj;
			}
	}
	void Update()
	{
		if(cheeseeaten())//to spawn again
			spawning();
	}
	bool cheeseeaten()
	{
		foreach (Transform item in transform)
		{
			if(item.childCount > 0)
				return false;
			}
		// With no children this returns true every frame, but spawning then creates nothing.
		return true;
	}
}
