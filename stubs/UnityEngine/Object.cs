// Stand-in for the Unity engine (not a rebuild): UnityEngine.Object, its name and Destroy.
using System;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        protected bool destroyed;

        //破棄したオブジェクトは戻らない
        public static void Destroy(Object obj)
        {
            if (obj.destroyed)
            {
                return;
            }
            obj.destroyed = true;
            Console.WriteLine(obj.name + " removed");
        }
    }
}
