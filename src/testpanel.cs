/*
 * A component with only an empty Start method, so attaching it does nothing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class testpanel : MonoBehaviour {

	void Start () {
	}
}
