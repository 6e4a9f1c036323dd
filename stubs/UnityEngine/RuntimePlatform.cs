// Stand-in for the Unity engine (not a rebuild): RuntimePlatform.
namespace UnityEngine
{
    public enum RuntimePlatform
    {
        Android,
        IPhonePlayer
    }
}
