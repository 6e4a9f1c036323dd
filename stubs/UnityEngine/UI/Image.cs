// Stand-in for Unity's UI (not a rebuild): Image, printing the sprite it shows.
using System;

namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        private Sprite shown;

        public Sprite sprite
        {
            get { return shown; }
            set
            {
                shown = value;
                Console.WriteLine(gameObject.name + " shows " + value.name);
            }
        }
    }
}
