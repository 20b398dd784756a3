/*
 * Waits two seconds of game time, then replaces the current scene with MainMenu.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadTitle : MonoBehaviour
{
    void Start(){
        // WaitForSeconds uses scaled time, so a zero scale here would stall the load.
        Time.timeScale = 1f;
        StartCoroutine(NextSceneLoad());
    }

    IEnumerator NextSceneLoad()
    {
        yield return new WaitForSeconds(2f);
        SceneManager.LoadScene("MainMenu");
    }
}
