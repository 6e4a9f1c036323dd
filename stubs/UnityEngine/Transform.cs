// Stand-in for the Unity engine (not a rebuild): Transform, printing where an object moves or turns.
using System;

namespace UnityEngine
{
    public class Transform : Component
    {
        private Vector3 position;

        public Vector3 localPosition
        {
            get { return position; }
            set
            {
                position = value;
                Console.WriteLine(gameObject.name + " at " + value);
            }
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            Console.WriteLine(gameObject.name + " turned " + new Vector3(xAngle, yAngle, zAngle));
        }
    }
}
