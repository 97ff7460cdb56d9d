// Stand-in for the Unity engine (UnityEngine): objects, components, the scene hierarchy and the
// attributes the scripts use. Only the members the game's scripts call, and what StandIn.cs needs
// to run them as a scene would. No physics or rendering is simulated.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        // Unity's null rules: a destroyed object equals null and is false.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = (object)a == null || a.destroyed;
            bool bNull = (object)b == null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static implicit operator bool(Object obj)
        {
            return obj != null;
        }

        /// <summary>
        /// Unlike ==, Equals ignores the destroyed flag, so a destroyed object does not Equal null
        /// here, while Unity's Equals keeps the same null rules as ==.
        /// </summary>
        public override bool Equals(object other)
        {
            return ReferenceEquals(this, other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        // The scripts destroy GameObjects only.
        public static void Destroy(Object obj)
        {
            (obj as GameObject)?.DestroyTree();
        }

        // Clones a GameObject's hierarchy with its components.
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject source = (GameObject)original;
            GameObject clone = source.CloneTree();
            clone.name = source.name + "(Clone)";
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            clone.SetActive(source.activeSelf);
            return clone;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            transform = components.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform();
            transform.gameObject = this;
            this.components.Add(transform);
            StandIn.objects.Add(this);
            foreach (Type type in components.Where(t => !typeof(Transform).IsAssignableFrom(t)))
                AddComponent(type);
        }

        public Transform transform { get; private set; }

        public GameObject gameObject
        {
            get { return this; }
        }

        /// <summary>
        /// Any string is taken as a tag here, while Unity throws when a tag that is not defined in
        /// the project is assigned.
        /// </summary>
        public string tag { get; set; } = "Untagged";

        public bool activeSelf { get; private set; } = true;

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            if (component is Behaviour behaviour && activeInHierarchy)
                behaviour.Activate(true);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public void SetActive(bool value)
        {
            if (activeSelf == value)
                return;
            bool was = activeInHierarchy;
            activeSelf = value;
            if (was != activeInHierarchy)
                ActiveChanged(activeInHierarchy);
        }

        void ActiveChanged(bool active)
        {
            foreach (Behaviour behaviour in components.OfType<Behaviour>().ToArray())
                behaviour.Activate(active);
            foreach (Transform child in transform)
                if (child.gameObject.activeSelf)
                    child.gameObject.ActiveChanged(active);
        }

        // Calls the named method, private ones too, on every script of an active object.
        public void SendMessage(string methodName, object value = null)
        {
            if (!activeInHierarchy)
                return;
            // A message that no script takes is dropped silently here, while Unity's SendMessage,
            // with its default RequireReceiver option, logs an error.
            foreach (Behaviour behaviour in components.OfType<Behaviour>().ToArray())
                behaviour.Send(methodName, value);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            // A tag that is not defined gives null in this stub, unlike Unity, which throws.
            return StandIn.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
        }

        internal void DestroyTree()
        {
            if (destroyed)
                return;
            // Destruction happens at once here and OnDestroy is never sent, while Unity defers
            // Destroy to the end of the frame and calls OnDestroy; OnDisable still runs through
            // SetActive for an active object.
            SetActive(false);
            foreach (Transform child in transform)
                child.gameObject.DestroyTree();
            transform.parent = null;
            destroyed = true;
            foreach (Component component in components)
                component.destroyed = true;
            StandIn.objects.Remove(this);
        }

        internal GameObject CloneTree()
        {
            GameObject clone = new GameObject(name) { tag = tag, activeSelf = false };
            clone.components.Clear();
            // Components are copied member by member, so fields that point into the source
            // hierarchy still point there and arrays are shared, while Unity's Instantiate
            // repoints such references to the clones and copies serialized arrays.
            foreach (Component component in components)
                clone.components.Add(component.CloneFor(clone));
            clone.transform = (Transform)clone.components[0];
            foreach (Transform child in transform)
            {
                GameObject childClone = child.gameObject.CloneTree();
                childClone.activeSelf = child.gameObject.activeSelf;
                childClone.transform.Attach(clone.transform);
            }
            return clone;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        internal virtual Component CloneFor(GameObject owner)
        {
            Component copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    // Positions add up along the hierarchy; rotation and scale are kept but not composed.
    public class Transform : Component, IEnumerable
    {
        Transform parentTransform;
        List<Transform> children = new List<Transform>();

        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Quaternion localRotation = Quaternion.identity;

        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }

        // Degrees in [0, 360), undoing Quaternion.Euler's order.
        public Vector3 localEulerAngles
        {
            get
            {
                Quaternion q = localRotation;
                double x = Math.Asin(Math.Max(-1, Math.Min(1, 2 * (q.w * q.x - q.y * q.z))));
                double y = Math.Atan2(2 * (q.w * q.y + q.x * q.z), 1 - 2 * (q.x * q.x + q.y * q.y));
                double z = Math.Atan2(2 * (q.w * q.z + q.x * q.y), 1 - 2 * (q.x * q.x + q.z * q.z));
                return new Vector3(Degrees(x), Degrees(y), Degrees(z));
            }
        }

        static float Degrees(double radians)
        {
            return (float)((radians * 180 / Math.PI % 360 + 360) % 360);
        }

        public Quaternion rotation
        {
            get { return localRotation; }
            set { localRotation = value; }
        }

        // Keeps the world position, as Unity does.
        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                Vector3 world = position;
                parentTransform?.children.Remove(this);
                parentTransform = null;
                if (value != null)
                    Attach(value);
                position = world;
            }
        }

        internal void Attach(Transform newParent)
        {
            parentTransform = newParent;
            newParent.children.Add(this);
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        /// <summary>
        /// Walks a copy of the child list, so children moved or destroyed during the loop do not
        /// upset it, while Unity's enumerator reads the live list by index.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return children.ToArray().GetEnumerator();
        }

        internal override Component CloneFor(GameObject owner)
        {
            Transform copy = (Transform)base.CloneFor(owner);
            copy.parentTransform = null;
            copy.children = new List<Transform>();
            return copy;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
        public Vector2 anchoredPosition;
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;
        internal bool awoken;
        internal bool started;

        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                if (isEnabled == value)
                    return;
                isEnabled = value;
                if (awoken && gameObject.activeInHierarchy)
                    Send(value ? "OnEnable" : "OnDisable");
            }
        }

        internal bool running
        {
            get { return !destroyed && isEnabled && gameObject.activeInHierarchy; }
        }

        internal void Activate(bool active)
        {
            if (active)
            {
                if (!awoken)
                {
                    awoken = true;
                    Send("Awake");
                }
                if (isEnabled)
                    Send("OnEnable");
            }
            else
            {
                if (awoken && isEnabled)
                    Send("OnDisable");
                StandIn.StopCoroutines(this);
            }
        }

        internal void Send(string methodName, object value = null)
        {
            for (Type type = GetType(); type != typeof(Behaviour); type = type.BaseType)
            {
                MethodInfo method = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == methodName);
                if (method != null)
                {
                    object[] args = method.GetParameters().Length == 0 ? null : new[] { value };
                    // With DoNotWrapExceptions, a script's exception leaves the whole frame and
                    // the remaining scripts are skipped, while Unity logs it and goes on with the
                    // others.
                    method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
                    return;
                }
            }
        }

        internal override Component CloneFor(GameObject owner)
        {
            Behaviour copy = (Behaviour)base.CloneFor(owner);
            copy.awoken = false;
            copy.started = false;
            return copy;
        }
    }

    public class MonoBehaviour : Behaviour
    {
        public void Invoke(string methodName, float time)
        {
            StandIn.Invoke(this, methodName, time);
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return StandIn.StartCoroutine(this, routine);
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class ExecuteInEditMode : Attribute
    {
    }

    // Only marks the class here: the stand-in adds no component for it.
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public RequireComponent(Type requiredComponent)
        {
        }
    }
}
