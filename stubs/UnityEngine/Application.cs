// Stand-in for the Unity engine (not a rebuild): Application of an Android phone that is online, printing each URL it opens.
using System;

namespace UnityEngine
{
    public static class Application
    {
        public static NetworkReachability internetReachability
        {
            get { return NetworkReachability.ReachableViaLocalAreaNetwork; }
        }

        public static RuntimePlatform platform
        {
            get { return RuntimePlatform.Android; }
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("open " + url);
        }
    }
}
