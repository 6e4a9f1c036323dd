// Stand-in for the Unity engine (not a rebuild): Animator, printing each parameter it is given.
using System;

namespace UnityEngine
{
    public class Animator : Component
    {
        public void SetBool(string name, bool value)
        {
            Console.WriteLine(gameObject.name + " " + name + " = " + value);
        }
    }
}
