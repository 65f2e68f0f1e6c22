// Stand-in for the engine's object model: Object, GameObject, Component, Behaviour, MonoBehaviour
// and Transform. The lifecycle calls are made by Runtime (Runtime.cs).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        [NonSerialized] internal bool destroyed;
        [NonSerialized] internal bool destroyQueued;

        public virtual string name { get; set; }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || a.destroyed;
            bool bNull = ReferenceEquals(b, null) || b.destroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        public static implicit operator bool(Object o) => o != null;

        public override bool Equals(object o) => o is Object other ? this == other : o == null && destroyed;

        public override int GetHashCode() => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);

        public static Object Instantiate(Object original) => Runtime.Clone(original, null, null);

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) =>
            Runtime.Clone(original, position, rotation);

        /// <summary>Removed at the end of the frame, after OnDisable and OnDestroy.</summary>
        public static void Destroy(Object obj)
        {
            if (obj == null || obj.destroyQueued) return;
            obj.destroyQueued = true;
            Runtime.destroyQueue.Add(obj);
        }

        public override string ToString() => name;
    }

    public sealed class GameObject : Object
    {
        string objectName;
        [NonSerialized] internal bool activeSelfFlag = true;
        [NonSerialized] internal bool isPrefab;
        [NonSerialized] internal readonly List<Component> components = new List<Component>();
        [NonSerialized] Transform ownTransform;
        public string tag = "Untagged";
        public int layer;

        public GameObject(string name)
        {
            objectName = name;
            isPrefab = Runtime.prefabBuilding > 0;
            ownTransform = new Transform();
            Attach(ownTransform);
            if (!isPrefab) Runtime.objects.Add(this);
        }

        public override string name { get => objectName; set => objectName = value; }
        public Transform transform => ownTransform;
        public GameObject gameObject => this;
        public bool activeSelf => activeSelfFlag;

        public bool activeInHierarchy
        {
            get
            {
                for (Transform t = ownTransform; t != null; t = t.parentTransform)
                {
                    if (!t.gameObject.activeSelfFlag) return false;
                }
                return !destroyed;
            }
        }

        internal void Attach(Component c)
        {
            c.ownerObject = this;
            components.Add(c);
            if (c is MonoBehaviour mb && !isPrefab) Runtime.behaviours.Add(mb);
        }

        public void SetActive(bool value)
        {
            if (activeSelfFlag == value) return;
            activeSelfFlag = value;
            Runtime.Sync(this);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type);
            Attach(c);
            Runtime.Sync(this);
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
            {
                if (c is T t && !c.destroyed) return t;
            }
            return default(T);
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
            {
                if (type.IsInstanceOfType(c) && !c.destroyed) return c;
            }
            return null;
        }

        public T GetComponentInChildren<T>()
        {
            if (!activeInHierarchy) return default(T);
            T own = GetComponent<T>();
            if (own != null) return own;
            foreach (Transform child in ownTransform.children)
            {
                T found = child.gameObject.GetComponentInChildren<T>();
                if (found != null) return found;
            }
            return default(T);
        }

        /// <summary>Active objects of the loaded scene only.</summary>
        public static GameObject Find(string name)
        {
            foreach (GameObject go in Runtime.objects)
            {
                if (go.objectName == name && go.activeInHierarchy) return go;
            }
            return null;
        }

        /// <summary>
        /// An undefined tag gives an empty array in this stub; Unity throws for a tag that is not
        /// defined.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            List<GameObject> found = new List<GameObject>();
            foreach (GameObject go in Runtime.objects)
            {
                if (go.tag == tag && go.activeInHierarchy) found.Add(go);
            }
            return found.ToArray();
        }

        public void SendMessage(string methodName) => SendMessage(methodName, null);

        /// <summary>Calls the method of that name, private ones too, on every script of this object.</summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (Component c in components.ToArray())
            {
                if (c is MonoBehaviour mb && !mb.destroyed) Runtime.Call(mb, methodName, value);
            }
        }
    }

    public class Component : Object
    {
        [NonSerialized] internal GameObject ownerObject;
        public GameObject gameObject => ownerObject;
        public Transform transform => ownerObject.transform;
        public override string name { get => ownerObject.name; set => ownerObject.name = value; }
        public T GetComponent<T>() => ownerObject.GetComponent<T>();
        public Component GetComponent(Type type) => ownerObject.GetComponent(type);
        public T GetComponentInChildren<T>() => ownerObject.GetComponentInChildren<T>();
    }

    public class Behaviour : Component
    {
        bool enabledFlag = true;

        public bool enabled
        {
            get => enabledFlag;
            set
            {
                if (enabledFlag == value) return;
                enabledFlag = value;
                if (ownerObject != null) Runtime.Sync(ownerObject);
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        [NonSerialized] internal bool awoken, live, started;
    }

    public class Transform : Component
    {
        [NonSerialized] internal Transform parentTransform;
        [NonSerialized] internal readonly List<Transform> children = new List<Transform>();
        Vector3 local;
        Quaternion worldRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Vector3 position
        {
            // World position is the parent's position plus the local offset, with the parent's
            // rotation and scale ignored; Unity applies both.
            get => parentTransform == null ? local : parentTransform.position + local;
            set => local = parentTransform == null ? value : value - parentTransform.position;
        }

        public Vector3 localPosition { get => local; set => local = value; }
        /// <summary>
        /// Rotation is stored as world rotation and does not follow the parent, unlike Unity, where
        /// a child turns with its parent.
        /// </summary>
        public Quaternion rotation { get => worldRotation; set => worldRotation = value; }
        public Vector3 up => worldRotation * Vector3.up;
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];

        /// <summary>Setting it keeps the world position.</summary>
        public Transform parent
        {
            get => parentTransform;
            set
            {
                Vector3 world = position;
                bool wasActive = ownerObject.activeInHierarchy;
                if (parentTransform != null) parentTransform.children.Remove(this);
                parentTransform = value;
                if (value != null) value.children.Add(this);
                position = world;
                if (wasActive != ownerObject.activeInHierarchy) Runtime.Sync(ownerObject);
            }
        }

        public void Rotate(Vector3 eulers) => worldRotation = worldRotation * Quaternion.Euler(eulers);
        public void Rotate(float x, float y, float z) => Rotate(new Vector3(x, y, z));
    }
}
