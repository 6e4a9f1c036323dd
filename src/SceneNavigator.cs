/*
 * Waits the fade time in a coroutine, then loads the scene by name; callers reach it through
 * Instance, which SingletonMonoBehaviour's Awake sets.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneNavigator : SingletonMonoBehaviour<SceneNavigator>
{
    //フェードの後にシーンを切り替える
    public void Change(string sceneName, float fadeTime)
    {
        StartCoroutine(DelayChange(sceneName, fadeTime));
    }

    IEnumerator DelayChange(string sceneName, float fadeTime)
    {
        yield return new WaitForSeconds(fadeTime);
        SceneManager.LoadScene(sceneName);
    }
}
