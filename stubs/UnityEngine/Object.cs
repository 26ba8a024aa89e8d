// Stand-in for the Unity engine (not Unity's code): objects, components and transforms with the
// members the game's scripts and the example call. As in Unity, a destroyed object compares equal
// to null, and Instantiate copies a hierarchy with its components and field values.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || a.destroyed;
            bool bNull = ReferenceEquals(b, null) || b.destroyed;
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
            return base.GetHashCode();
        }

        public static GameObject Instantiate(GameObject original)
        {
            return Copy(original, null, true);
        }

        /// <summary>
        /// Unlike Unity, which also sets the copy's rotation, this stub ignores the rotation
        /// argument and only places the copy at the given position.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = Copy(original, null, true);
            copy.transform.position = position;
            return copy;
        }

        public static GameObject Instantiate(GameObject original, Transform parent, bool worldPositionStays)
        {
            return Copy(original, parent, worldPositionStays);
        }

        public static void Destroy(Object obj)
        {
            Engine.Destroy(obj, 0f);
        }

        public static void Destroy(Object obj, float t)
        {
            Engine.Destroy(obj, t);
        }

        public static void DestroyObject(Object obj)
        {
            Engine.Destroy(obj, 0f);
        }

        // A copy is a scene object even when the original is a prefab. Fields of the copied
        // components that point into the original hierarchy are pointed at the copy.
        static GameObject Copy(GameObject original, Transform parent, bool worldPositionStays)
        {
            var map = new Dictionary<Object, Object>();
            GameObject copy = CopyTree(original, original.name + "(Clone)", map);
            foreach (Object made in map.Values)
            {
                for (Type t = made.GetType(); t.Assembly != typeof(Object).Assembly; t = t.BaseType)
                {
                    foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        Object target;
                        if (field.GetValue(made) is Object value && map.TryGetValue(value, out target))
                            field.SetValue(made, target);
                    }
                }
            }
            if (parent != null)
                copy.transform.SetParent(parent, worldPositionStays);
            foreach (Object made in map.Values)
            {
                // Awake is sent to every copied MonoBehaviour, even on an inactive object, whereas
                // Unity waits until the object is active in the hierarchy.
                if (made is MonoBehaviour behaviour)
                    Engine.Send(behaviour, "Awake", null);
            }
            return copy;
        }

        static GameObject CopyTree(GameObject original, string name, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(name, original.transform is RectTransform ? typeof(RectTransform) : typeof(Transform));
            copy.tag = original.tag;
            copy.SetActive(original.activeSelf);
            copy.transform.localPosition = original.transform.localPosition;
            copy.transform.localScale = original.transform.localScale;
            if (copy.transform is RectTransform rect)
                rect.sizeDelta = ((RectTransform)original.transform).sizeDelta;
            map[original] = copy;
            map[original.transform] = copy.transform;
            foreach (Component component in original.components)
            {
                if (component is Transform)
                    continue;
                var clone = (Component)component.MemberwiseClone();
                clone.go = copy;
                if (clone is MonoBehaviour behaviour)
                    behaviour.started = false;
                copy.components.Add(clone);
                map[component] = clone;
            }
            foreach (Transform child in original.transform.children)
            {
                GameObject childCopy = CopyTree(child.gameObject, child.gameObject.name, map);
                childCopy.transform.SetParent(copy.transform, false);
            }
            return copy;
        }
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        internal readonly List<Component> components = new List<Component>();
        internal bool prefab;
        bool activeSelfValue = true;

        public GameObject() : this("New Game Object")
        {
        }

        /// <summary>
        /// A UI object is made with typeof(RectTransform), as in Unity.
        /// </summary>
        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            transform = Array.IndexOf(components, typeof(RectTransform)) >= 0 ? new RectTransform() : new Transform();
            transform.go = this;
            this.components.Add(transform);
            Engine.objects.Add(this);
        }

        public Transform transform { get; private set; }

        public GameObject gameObject
        {
            get { return this; }
        }

        public bool activeSelf
        {
            get { return activeSelfValue; }
        }

        public bool activeInHierarchy
        {
            get { return activeSelfValue && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public bool active
        {
            get { return activeSelfValue; }
            set { activeSelfValue = value; }
        }

        public void SetActive(bool value)
        {
            activeSelfValue = value;
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component component in components)
            {
                if (component is T found)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// Awake runs at once, except on a prefab, which gets no messages.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T();
            component.go = this;
            components.Add(component);
            // Only Awake is sent, even on an inactive object; Unity skips an inactive object and,
            // on an active one, also calls OnEnable.
            if (!prefab && component is MonoBehaviour behaviour)
                Engine.Send(behaviour, "Awake", null);
            return component;
        }

        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component component in components.ToArray())
                Engine.Send(component, methodName, value);
        }
    }

    public class Component : Object
    {
        internal GameObject go;

        public GameObject gameObject
        {
            get { return go; }
        }

        public Transform transform
        {
            get { return go.transform; }
        }

        public T GetComponent<T>() where T : class
        {
            return go.GetComponent<T>();
        }

        internal new object MemberwiseClone()
        {
            return base.MemberwiseClone();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Engine.StartCoroutine(this, routine);
        }

        public Coroutine StartCoroutine(string methodName)
        {
            return StartCoroutine((IEnumerator)Engine.Method(GetType(), methodName).Invoke(this, null));
        }

        public void StopCoroutine(Coroutine routine)
        {
            routine.done = true;
        }

        public void Invoke(string methodName, float time)
        {
            Engine.Invoke(this, methodName, time);
        }
    }

    /// <summary>
    /// No rotation: a child's position is its parent's position plus its local position scaled
    /// by the parent's scale.
    /// </summary>
    public class Transform : Component
    {
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);
        internal readonly List<Transform> children = new List<Transform>();

        public Transform parent { get; private set; }

        public Vector3 lossyScale
        {
            get { return parent == null ? localScale : Scale(parent.lossyScale, localScale); }
        }

        public Vector3 position
        {
            get { return parent == null ? localPosition : parent.position + Scale(parent.lossyScale, localPosition); }
            set
            {
                if (parent == null)
                {
                    localPosition = value;
                }
                else
                {
                    Vector3 offset = value - parent.position;
                    Vector3 scale = parent.lossyScale;
                    localPosition = new Vector3(offset.x / scale.x, offset.y / scale.y, offset.z / scale.z);
                }
            }
        }

        public void SetParent(Transform newParent)
        {
            SetParent(newParent, true);
        }

        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            Vector3 world = position;
            if (parent != null)
                parent.children.Remove(this);
            parent = newParent;
            if (newParent != null)
                newParent.children.Add(this);
            // Only the world position is kept here. Unity, with worldPositionStays true, also
            // adjusts local rotation and scale to keep the world rotation and scale.
            if (worldPositionStays)
                position = world;
        }

        static Vector3 Scale(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
        }
    }

    /// <summary>
    /// The anchored position is the local position in x and y: anchors sit at the parent's centre.
    /// </summary>
    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;

        public Vector2 anchoredPosition
        {
            get { return new Vector2(localPosition.x, localPosition.y); }
            set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
        }
    }
}
