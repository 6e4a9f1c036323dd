// Stand-in for the Unity engine (not a rebuild): Debug.Log prints its message.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }
}
