// Stand-in for the Unity engine (not a rebuild): a Sprite, known by its name alone (there is no art).
namespace UnityEngine
{
    public class Sprite : Object
    {
    }
}
