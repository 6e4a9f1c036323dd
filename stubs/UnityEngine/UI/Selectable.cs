// Stand-in for Unity's UI (not a rebuild): Selectable, printing when it is enabled or disabled.
using System;

namespace UnityEngine.UI
{
    public class Selectable : MonoBehaviour
    {
        private bool isInteractable = true;

        public bool interactable
        {
            get { return isInteractable; }
            set
            {
                if (isInteractable == value)
                {
                    return;
                }
                isInteractable = value;
                Console.WriteLine(gameObject.name + (value ? " enabled" : " disabled"));
            }
        }
    }
}
