// Stand-in for the Unity engine (not a rebuild): SceneManager, printing the scene it loads (no other scene is written).
using System;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            Console.WriteLine("scene " + sceneName);
        }
    }
}
