using UnityEngine;

public class Win : MonoBehaviour
{

	// Update is called once per frame
	void  Update ()//wins when all pieces are gone
	{	if(gameObject.transform.childCount == 0)
		{
				UnityEngine.SceneManagement.SceneManager.LoadScene("Win");
			}
	}
}
