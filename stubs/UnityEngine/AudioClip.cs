// Stand-in for the Unity engine (not a rebuild): a blank AudioClip, known by its name alone (there are no sound files).
namespace UnityEngine
{
    public class AudioClip : Object
    {
    }
}
