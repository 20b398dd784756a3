/*
 * When the animation ends, plays a Unity ad if one is ready, then loads the GamePlay scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class animationcomplete : MonoBehaviour {

	public void Show()
	{
        AdManager.Instance.ShowInterstitialUnity();
		SceneManager.LoadScene("GamePlay");
	}
}
