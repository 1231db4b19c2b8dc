// Stand-in for Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        public bool activeSelf = true;

        public GameObject(string name) { this.name = name; }
        public void SetActive(bool value) { activeSelf = value; }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            Component.components.Add(component);
            typeof(T).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, null);
            return component;
        }
    }

    public class Component
    {
        internal static List<Component> components = new List<Component>();
        public GameObject gameObject;

        public static T FindObjectOfType<T>() { return components.OfType<T>().FirstOrDefault(); }
        /// <summary>
        /// Only components on this same object count here, inactive ones included; Unity also
        /// searches children and skips inactive ones by default.
        /// </summary>
        public T[] GetComponentsInChildren<T>() { return components.Where(c => c.gameObject == gameObject).OfType<T>().ToArray(); }
    }

    public class MonoBehaviour : Component
    {
        private static List<IEnumerator> routines = new List<IEnumerator>();

        public void StartCoroutine(IEnumerator routine)
        {
            routine.MoveNext();
            routines.Add(routine);
        }

        public static void Tick()
        {
            // Coroutines advance only when Tick is called, and each must yield a WaitUntil; Unity
            // resumes them every frame.
            routines.RemoveAll(routine => ((WaitUntil)routine.Current).predicate() && !routine.MoveNext());
        }
    }

    public class WaitUntil
    {
        public Func<bool> predicate;

        public WaitUntil(Func<bool> predicate) { this.predicate = predicate; }
    }

    public class Rigidbody : Component { }

    public class Renderer : Component
    {
        public Material[] materials;
    }

    public class Material
    {
        public List<string> properties = new List<string>(), keywords = new List<string>();

        public bool HasProperty(string name) { return properties.Contains(name); }
        public void DisableKeyword(string keyword) { keywords.Remove(keyword); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public class UnityEvent
    {
        private Action listeners;

        public void AddListener(Action listener) { listeners += listener; }
        public void Invoke() { listeners?.Invoke(); }
    }
}
