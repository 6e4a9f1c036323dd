// Stand-in for Unity's UI (not a rebuild): InputField, printing the text it is given.
using System;

namespace UnityEngine.UI
{
    public class InputField : Selectable
    {
        private string value = "";

        public string text
        {
            get { return value; }
            set
            {
                this.value = value;
                if (value != "")
                {
                    Console.WriteLine(gameObject.name + ": " + value);
                }
            }
        }
    }
}
