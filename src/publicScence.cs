/*
 * Begins loading the scene named by Globe.loadName asynchronously once this component starts,
 * replacing the current scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class publicScence : MonoBehaviour
{

    private AsyncOperation async;
    void Start()
    {
        StartCoroutine(loadScene());
    }

    IEnumerator loadScene()
    {
        async = SceneManager.LoadSceneAsync(Globe.loadName);
        // Suspends the coroutine until loading completes.
        yield return async; 
    }
}
