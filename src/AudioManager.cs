/*
 * Plays a sound effect, loaded from Resources by name, on this object's AudioSource after the
 * given delay, using a coroutine so the caller does not wait.
 */
using System.Collections;
using UnityEngine;

public class AudioManager : SingletonMonoBehaviourOld<AudioManager>
{
    //効果音を鳴らす
    public void PlaySE(string seName, float delay)
    {
        StartCoroutine(DelayPlaySE(seName, delay));
    }

    IEnumerator DelayPlaySE(string seName, float delay)
    {
        yield return new WaitForSeconds(delay);
        GetComponent<AudioSource>().PlayOneShot(Resources.Load<AudioClip>(seName));
    }
}
