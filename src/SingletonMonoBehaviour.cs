/*
 * Each Awake overwrites Instance, so the most recently awakened component is the one returned.
 */
using UnityEngine;

//シーンに１つのコンポーネント
public class SingletonMonoBehaviour<T> : MonoBehaviour where T : MonoBehaviour
{
    public static T Instance { get; private set; }

    protected virtual void Awake()
    {
        Instance = this as T;
    }
}
