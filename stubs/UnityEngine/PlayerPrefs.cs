// Stand-in for the Unity engine (not a rebuild): PlayerPrefs, kept in PlayerPrefs.txt in the working directory.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        private const string FILE_NAME = "PlayerPrefs.txt";
        private static Dictionary<string, string> prefs;

        //初めて使う時にファイルから読む
        private static Dictionary<string, string> Prefs
        {
            get
            {
                if (prefs == null)
                {
                    prefs = File.Exists(FILE_NAME)
                        ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FILE_NAME))
                        : new Dictionary<string, string>();
                }
                return prefs;
            }
        }

        public static void SetString(string key, string value)
        {
            Prefs[key] = value;
        }

        public static string GetString(string key)
        {
            string value;
            return Prefs.TryGetValue(key, out value) ? value : "";
        }

        public static bool HasKey(string key)
        {
            return Prefs.ContainsKey(key);
        }

        public static void Save()
        {
            // Only Save writes the file; Unity also saves on quit, so unsaved keys here are lost
            // when the process exits.
            File.WriteAllText(FILE_NAME, JsonSerializer.Serialize(Prefs));
        }
    }
}
