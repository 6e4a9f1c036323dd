// Stand-in for the Unity engine (not a rebuild): Resources.Load, handing back a blank asset of that name.
namespace UnityEngine
{
    public static class Resources
    {
        public static T Load<T>(string path) where T : Object, new()
        {
            return new T { name = path };
        }
    }
}
