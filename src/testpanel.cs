using UnityEngine;
using UnityEngine.SceneManagement;

public class testpanel : MonoBehaviour {

	public testpanel()
	{
		
	}
	void Start () {
	}
}
