// Stand-in for Unity's UI (not a rebuild): Toggle, printing when it turns on or off.
using System;

namespace UnityEngine.UI
{
    public class Toggle : Selectable
    {
        private bool on;

        public bool isOn
        {
            get { return on; }
            set
            {
                if (on == value)
                {
                    return;
                }
                on = value;
                Console.WriteLine(gameObject.name + (value ? " on" : " off"));
            }
        }
    }
}
