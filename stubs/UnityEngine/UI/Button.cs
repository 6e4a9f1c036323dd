// Stand-in for Unity's UI (not a rebuild): Button.
namespace UnityEngine.UI
{
    public class Button : Selectable
    {
    }
}
