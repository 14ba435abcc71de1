// Stand-in for Unity's GameObject: a named, switchable holder of components. Written from the
// game's calls, not from Unity's code.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool keptOnLoad;
        bool active = true;

        public Transform transform { get; }

        public GameObject(string name) : this(name, true)
        {
        }

        /// <summary>
        /// An asset (inScene false) is no part of any scene: only its clones are.
        /// </summary>
        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            if (inScene)
            {
                EngineHost.objects.Add(this);
            }
        }

        public bool activeSelf
        {
            get { return active; }
        }

        /// <summary>
        /// Activating an object wakes the components that have not had their Awake yet.
        /// </summary>
        public void SetActive(bool value)
        {
            active = value;
            if (value)
            {
                foreach (Component component in components.ToArray())
                {
                    EngineHost.Awake(component);
                }
            }
        }

        public T AddComponent<T>() where T : Component
        {
            T component = (T)Activator.CreateInstance(typeof(T), true);
            component.gameObject = this;
            components.Add(component);
            EngineHost.Awake(component);
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return default(T);
        }

        /// <summary>
        /// Calls the method, public or private, on each MonoBehaviour of this active object.
        /// </summary>
        public void SendMessage(string methodName)
        {
            Send(methodName, new object[0]);
        }

        public void SendMessage(string methodName, object value)
        {
            Send(methodName, new[] { value });
        }

        void Send(string methodName, object[] args)
        {
            if (!active || destroyed)
            {
                return;
            }
            foreach (Component component in components.ToArray())
            {
                if (component is MonoBehaviour behaviour && !behaviour.destroyed)
                {
                    EngineHost.Call(behaviour, methodName, args);
                }
            }
        }

        internal override void DestroyNow()
        {
            destroyed = true;
            foreach (Component component in components)
            {
                component.destroyed = true;
            }
            EngineHost.objects.Remove(this);
        }
    }
}
