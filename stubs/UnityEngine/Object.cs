// Stand-in for Unity's object model (UnityEngine is not available here): Object with Unity's
// null test on destroyed objects, GameObject with components and the active flags, Component with
// the legacy shortcut properties, Behaviour and MonoBehaviour with coroutines, Invoke and
// SendMessage. The frame loop that calls the scripts is in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        private string objectName = "";
        internal bool destroyed;

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value; }
        }

        internal static bool IsAlive(Object o)
        {
            return !ReferenceEquals(o, null) && !o.destroyed;
        }

        public static bool operator ==(Object a, Object b)
        {
            bool aliveA = IsAlive(a), aliveB = IsAlive(b);
            if (!aliveA || !aliveB)
                return aliveA == aliveB && (!aliveA || ReferenceEquals(a, b));
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return IsAlive(o); }
        public override bool Equals(object other) { return other is Object ? this == (Object)other : (other == null && !IsAlive(this)); }
        public override int GetHashCode() { return base.GetHashCode(); }
        public override string ToString() { return name; }

        /// <summary>Copies the object; a GameObject or Component copies its whole object tree.</summary>
        public static Object Instantiate(Object original)
        {
            if (!IsAlive(original))
                throw new ArgumentException("The Object you want to instantiate is null.");
            return Engine.Instantiate(original);
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Instantiate((Object)original);
        }

        /// <summary>Destroys the object at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            if (IsAlive(obj))
                Engine.QueueDestroy(obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target is Component ? ((Component)target).gameObject : null);
            if (go != null)
                go.transform.root.gameObject.keepOnLoad = true;
        }

        /// <summary>A shallow copy for assets (materials, textures...).</summary>
        internal virtual Object CloneAsset()
        {
            Object copy = (Object)MemberwiseClone();
            copy.name = name + "(Clone)";
            return copy;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        private readonly Transform ownTransform;
        private bool selfActive = true;
        internal bool keepOnLoad;
        /// <summary>True for a prefab held by Resources: it is not in the scene and runs no scripts.</summary>
        internal bool isAsset;
        /// <summary>True for objects the stand-in made in place of missing scenes and prefabs.</summary>
        internal bool isBlank;
        /// <summary>The view a prefab file gives its tree (Resources.Load), carried to its copies.</summary>
        internal View view;

        /// <summary>
        /// Any string can be stored as the tag here; in Unity, setting a tag that is not defined in
        /// the tag manager throws.
        /// </summary>
        public string tag = "Untagged";
        public int layer;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            this.name = name;
            ownTransform = new Transform();
            AttachComponent(ownTransform);
            Engine.Register(this);
        }

        public GameObject(string name, params Type[] components) : this(name)
        {
            foreach (Type t in components)
                AddComponent(t);
        }

        public Transform transform { get { return ownTransform; } }
        public GameObject gameObject { get { return this; } }

        public bool activeSelf { get { return selfActive; } }
        public bool activeInHierarchy
        {
            get
            {
                for (Transform t = ownTransform; t != null; t = t.parent)
                    if (!t.gameObject.selfActive)
                        return false;
                return !isAsset;
            }
        }

        /// <summary>The Unity 3 flag: reads the state in the hierarchy, writes this object's own flag.</summary>
        public bool active
        {
            get { return activeInHierarchy; }
            set { SetActive(value); }
        }

        public void SetActive(bool value)
        {
            if (selfActive == value)
                return;
            selfActive = value;
            Engine.OnActivationChanged(this);
        }

        public void SetActiveRecursively(bool state)
        {
            SetFlagRecursively(state);
            Engine.OnActivationChanged(this);
        }

        private void SetFlagRecursively(bool state)
        {
            selfActive = state;
            foreach (Transform child in ownTransform.children)
                child.gameObject.SetFlagRecursively(state);
        }

        internal void AttachComponent(Component c)
        {
            c.owner = this;
            components.Add(c);
        }

        public Component AddComponent(Type componentType)
        {
            Component c = (Component)Activator.CreateInstance(componentType, true);
            AttachComponent(c);
            Engine.OnComponentAdded(c);
            return c;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
                if (!c.destroyed && type.IsInstanceOfType(c))
                    return c;
            // Missing scenes and prefabs have no engine components; a blank object gets the one
            // that is asked for, with blank settings.
            if (isBlank && Engine.IsBuiltInComponent(type))
                return AddComponent(type);
            return null;
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)GetComponent(typeof(T));
        }

        public Animation animation { get { return GetComponent<Animation>(); } }
        public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
        public GUIText guiText { get { return GetComponent<GUIText>(); } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public Camera camera { get { return GetComponent<Camera>(); } }
        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool received = false;
            foreach (Component c in components.ToArray())
                if (c is MonoBehaviour && !c.destroyed)
                    received |= Engine.CallByName((MonoBehaviour)c, methodName, value);
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        /// <summary>
        /// A tag that is not defined just gives null in this stub, unlike Unity, which throws for
        /// an undefined tag.
        /// </summary>
        public static GameObject FindWithTag(string tag)
        {
            foreach (GameObject go in Engine.SceneObjects())
                if (go.tag == tag && go.activeInHierarchy)
                    return go;
            return null;
        }
    }

    public class Component : Object
    {
        internal GameObject owner;

        public GameObject gameObject { get { return owner; } }
        public Transform transform { get { return owner.transform; } }
        public string tag { get { return owner.tag; } set { owner.tag = value; } }

        public override string name
        {
            get { return owner.name; }
            set { owner.name = value; }
        }

        public Component GetComponent(Type type) { return owner.GetComponent(type); }
        public T GetComponent<T>() where T : Component { return owner.GetComponent<T>(); }

        public Animation animation { get { return owner.animation; } }
        public GUITexture guiTexture { get { return owner.guiTexture; } }
        public GUIText guiText { get { return owner.guiText; } }
        public Renderer renderer { get { return owner.renderer; } }
        public Camera camera { get { return owner.camera; } }
        public Rigidbody rigidbody { get { return owner.rigidbody; } }
    }

    public class Behaviour : Component
    {
        private bool isEnabled = true;

        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                if (isEnabled == value)
                    return;
                isEnabled = value;
                Engine.OnActivationChanged(owner);
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Engine.StartCoroutine(this, routine);
        }

        public void Invoke(string methodName, float time)
        {
            Engine.Invoke(this, methodName, time);
        }
    }
}
