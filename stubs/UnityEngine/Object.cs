// Stand-in for the Unity engine: Object (with Unity's "fake null"), GameObject, the component base
// classes and Transform. Only the members that the scripts and the player call.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        static int lastId;
        internal readonly int id = ++lastId;
        internal bool destroyed;
        string objectName;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        public static T Instantiate<T>(T original) where T : Object
        {
            // A source that is not a GameObject fails this cast, whereas Unity can clone any
            // Object, such as a component.
            GameObject source = (GameObject)(Object)original;
            return (T)(Object)Engine.Copy(source, source.transform.position);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            // The rotation is ignored in this stub. Unity applies it to the copy.
            return (T)(Object)Engine.Copy((GameObject)(Object)original, position);
        }

        /// <summary>Takes effect at the end of the frame, as in Unity.</summary>
        public static void Destroy(Object obj)
        {
            Engine.Destroy(obj);
        }

        /// <summary>A destroyed object compares equal to null.</summary>
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed;
            bool bNull = b is null || b.destroyed;
            if (aNull || bNull)
                return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return ReferenceEquals(this, other);
        }

        public override int GetHashCode()
        {
            return id;
        }

        public override string ToString()
        {
            return name;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        public string tag = "Untagged";
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            // Every object gets a RectTransform here. In Unity, only UI objects do.
            transform = new RectTransform();
            transform.gameObject = this;
            components.Add(transform);
            Engine.objects.Add(this);
        }

        public GameObject gameObject { get { return this; } }

        public bool activeSelf { get { return active; } }

        public bool activeInHierarchy
        {
            get { return !destroyed && active && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            active = value;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
                if (component is T found)
                    return found;
            return default(T);
        }

        public T[] GetComponents<T>()
        {
            List<T> found = new List<T>();
            foreach (Component component in components)
                if (component is T match)
                    found.Add(match);
            return found.ToArray();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        /// <summary>The first active object with this name, or whose path ends with this path.</summary>
        public static GameObject Find(string name)
        {
            foreach (GameObject candidate in Engine.objects)
                if (candidate.activeInHierarchy && ("/" + Engine.PathOf(candidate)).EndsWith("/" + name.TrimStart('/')))
                    return candidate;
            return null;
        }

        public void SendMessage(string methodName)
        {
            Engine.Send(this, methodName, null, true);
        }

        public void SendMessage(string methodName, object value)
        {
            Engine.Send(this, methodName, value, true);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        // lifecycle state, not copied by Instantiate
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Engine.StartCoroutine(this, routine);
        }

        public void StopCoroutine(Coroutine routine)
        {
            if (!(routine is null))
                routine.done = true;
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    /// <summary>Positions add up along the parents; scale and rotation don't move children.</summary>
    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        internal Vector3 localPosition;
        internal Vector3 eulerAngles;
        Transform parentTransform;

        public Vector3 localScale = new Vector3(1, 1, 1);

        public Vector3 position
        {
            get { return parentTransform is null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform is null ? value : value - parentTransform.position; }
        }

        public Transform parent { get { return parentTransform; } set { SetParent(value); } }

        public int childCount { get { return children.Count; } }

        /// <summary>Keeps the world position, as Unity's default does.</summary>
        public void SetParent(Transform newParent)
        {
            Vector3 world = position;
            if (!(parentTransform is null))
                parentTransform.children.Remove(this);
            parentTransform = newParent;
            if (!(newParent is null))
                newParent.children.Add(this);
            position = world;
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            // Angles just add up as Euler values. Unity rotates in local space instead.
            eulerAngles = eulerAngles + new Vector3(xAngle, yAngle, zAngle);
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchorMin;
        public Vector2 anchorMax;
        public Vector2 pivot;
    }
}
