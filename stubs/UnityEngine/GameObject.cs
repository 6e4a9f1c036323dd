// Stand-in for the Unity engine (not a rebuild): a GameObject with its components, printing when it is shown or hidden.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject : Object
    {
        private readonly List<Component> components = new List<Component>();
        private bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public Transform transform { get; private set; }

        public bool activeSelf
        {
            get { return active && !destroyed; }
        }

        public void SetActive(bool value)
        {
            if (destroyed || active == value)
            {
                return;
            }
            active = value;
            Console.WriteLine(name + (value ? " shown" : " hidden"));
        }

        //シーンは全ての UI コンポーネントを持っているので、初めて求められた時に追加する
        public T GetComponent<T>() where T : Component, new()
        {
            foreach (Component component in components)
            {
                if (component is T)
                {
                    return (T)component;
                }
            }
            return AddComponent<T>();
        }

        //Unity と同じく、追加したコンポーネントの Awake を呼ぶ
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            // Awake runs here even on an inactive object and Start is never called, unlike Unity,
            // which waits until the object is active.
            MethodInfo awake = typeof(T).GetMethod("Awake", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (awake != null)
            {
                awake.Invoke(component, null);
            }
            return component;
        }
    }
}
