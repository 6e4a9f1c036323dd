// Stand-in for the Unity engine (not a rebuild): AudioSource, printing each clip it plays.
using System;

namespace UnityEngine
{
    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip)
        {
            Console.WriteLine("sound " + clip.name);
        }
    }
}
