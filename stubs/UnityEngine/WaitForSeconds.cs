// Stand-in for the Unity engine (not a rebuild): WaitForSeconds, which passes at once (the stand-in keeps no clock).
namespace UnityEngine
{
    public class WaitForSeconds
    {
        public WaitForSeconds(float seconds)
        {
        }
    }
}
