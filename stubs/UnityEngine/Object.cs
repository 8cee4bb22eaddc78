// Stand-in for the Unity engine (not Unity itself): the objects of a scene, with only the members
// that the game's scripts and the example host call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        // As in Unity, an object used as a condition is true when it exists, so !GameObject.Find(...)
        // is true when nothing is found.
        public static implicit operator bool(Object obj)
        {
            return (object)obj != null;
        }
    }

    public class Component : Object
    {
    }

    public class MonoBehaviour : Component
    {
    }

    public class Sprite : Object
    {
    }

    public class TextAsset : Object
    {
        public string text;
    }

    public class GameObject : Object
    {
        private static readonly List<GameObject> scene = new List<GameObject>();

        private readonly List<Component> components = new List<Component>();
        private bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            scene.Add(this);
        }

        public bool activeSelf
        {
            get { return active; }
        }

        public void SetActive(bool value)
        {
            active = value;
        }

        // Finds only active objects, as Unity does.
        public static GameObject Find(string name)
        {
            return scene.Find(obj => obj.active && obj.name == name);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.Find(component => component is T) as T;
        }

        // Calls the method of that name, private or public and without parameters, on each component
        // of this object that has one.
        public void SendMessage(string methodName)
        {
            foreach (Component component in components.ToArray())
            {
                MethodInfo method = component.GetType().GetMethod(methodName,
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                if (method != null)
                {
                    method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null);
                }
            }
        }
    }
}
