/*
 * GetClass builds a new object from the stored JSON on each call, so edits persist only after
 * SetClass, and Save then writes PlayerPrefs out.
 */
using UnityEngine;

//クラスをJSONにしてPlayerPrefsに保存する
public static class SaveData
{
    public static void SetClass<T>(string key, T value)
    {
        PlayerPrefs.SetString(key, JsonUtility.ToJson(value));
    }

    //保存されていなければデフォルト値を返す
    public static T GetClass<T>(string key, T defaultValue)
    {
        if (!PlayerPrefs.HasKey(key))
        {
            return defaultValue;
        }
        return JsonUtility.FromJson<T>(PlayerPrefs.GetString(key));
    }

    public static void Save()
    {
        PlayerPrefs.Save();
    }
}
