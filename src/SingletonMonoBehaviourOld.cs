using UnityEngine;

//旧名のシングルトン
public class SingletonMonoBehaviourOld<T> : SingletonMonoBehaviour<T> where T : MonoBehaviour
{
}
