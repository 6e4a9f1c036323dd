// Stand-in for Unity's UI (not a rebuild): InputField, showing what is typed through the Text on its object.
namespace UnityEngine.UI
{
    public class InputField : Selectable
    {
        public string text
        {
            get { return GetComponent<Text>().text; }
            set { GetComponent<Text>().text = value; }
        }
    }
}
