// A plain stand-in for the Unity engine: only the members this project calls, kept in memory.
// Nothing is drawn and no positions are kept.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        /// <summary>
        /// Destroy here only detaches the GameObject from its parent at once, unlike Unity, which
        /// destroys the object after the current frame's update.
        /// </summary>
        public static void Destroy(Object obj) => ((GameObject)obj).transform.SetParent(null);

        // Copies the original's whole hierarchy, each component with its values, under parent.
        public static Transform Instantiate(Transform original, Vector3 position, Quaternion rotation, Transform parent)
        {
            // Position and rotation are ignored here, while Unity places the copy at them.
            var copy = new GameObject();
            foreach (var component in original.gameObject.components.Skip(1))
                copy.Add((Component)component.MemberwiseClone());
            foreach (Transform child in original)
                Instantiate(child, position, rotation, copy.transform);
            copy.transform.SetParent(parent);
            return copy.transform;
        }
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        public Transform transform => (Transform)components[0];

        public GameObject() => AddComponent<Transform>();

        public T AddComponent<T>() where T : Component, new() => (T)Add(new T());

        internal Component Add(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component { }

    public class Transform : Component, IEnumerable
    {
        private Transform parent;
        private List<Transform> children = new List<Transform>();

        public void SetParent(Transform newParent)
        {
            parent?.children.Remove(this);
            parent = newParent;
            parent?.children.Add(this);
        }

        public Transform GetChild(int index) => children[index];

        // Walks a copy, so a child may be destroyed inside the loop.
        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
    }

    public static class Random
    {
        public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
    }

    public struct Vector3 { public static Vector3 zero; }

    public struct Quaternion { public static Quaternion identity; }

    public class TextAreaAttribute : System.Attribute
    {
        public TextAreaAttribute(int minLines, int maxLines) { }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component { public string text; }
}
