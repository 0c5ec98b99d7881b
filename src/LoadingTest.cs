/*
 * One frame after Start, additively loads EscapeClass if the active scene is StartGame, and
 * otherwise loads StartGame. Additive mode keeps the current scene loaded.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadingTest : MonoBehaviour
{
    private AsyncOperation async;

    private void Start()
    {
        StartCoroutine(Load());
    }

    private IEnumerator Load()
    {
        // Waits one frame before the active scene is checked.
        yield return 0;
        if (SceneManager.GetActiveScene().name == "StartGame")
        {
            async = SceneManager.LoadSceneAsync("EscapeClass", LoadSceneMode.Additive);
        }
        else
        {
            async = SceneManager.LoadSceneAsync("StartGame", LoadSceneMode.Additive);
        }
    }
}
