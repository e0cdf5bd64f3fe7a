// Stand-in for Unity (UnityEngine): Unity is the host and is not rebuilt. Only what src/ calls.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            live.Add(this);
        }

        /// <summary>
        /// Calls the new component's Awake, as Unity does.
        /// </summary>
        public T AddComponent<T>() where T : Component
        {
            T component = (T)Activator.CreateInstance(typeof(T), true);
            component.gameObject = this;
            components.Add(component);
            Call(component, "Awake", null);
            return component;
        }

        public static GameObject Find(string name)
        {
            return live.Find(go => go.name == name);
        }

        /// <summary>
        /// How the native side reaches a component (UnitySendMessage): the method of that name on each
        /// component, private and internal ones too; one that takes no parameter is called without the value.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (Component component in components.ToArray())
                Call(component, methodName, value);
        }

        private static void Call(Component component, string methodName, object value)
        {
            MethodInfo method = component.GetType().GetMethod(methodName,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
                method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
        }
    }
}
