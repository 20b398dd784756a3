/*
 * Runs an endless coroutine that waits one second between each pass, for as long as the object is
 * active.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class autotext : MonoBehaviour {
	string mystring = "this is test panel";

	void Start () {
		StartCoroutine(Display(1f));

	}
	IEnumerator Display(float waitTime)
	{
		while (true)
		{
			foreach (char c in mystring.ToCharArray())
			{
			}
            // This yield keeps the endless loop from freezing the frame.
            yield return new WaitForSeconds(waitTime);
		}
	}
}
