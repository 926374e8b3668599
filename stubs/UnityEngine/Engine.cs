// Stand-in for the Unity engine's player loop (UnityEngine is not available here): the scene's
// objects, the script callbacks in Unity's order, coroutines, Invoke, destruction at the end of the
// frame, scene loading from the host's table, and the blank placeholders that stand in for the
// scenes and prefabs this project does not ship.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The host's entry point into the stand-in (Unity has no such type): it fills the scene table,
    /// feeds the input a person would give, and runs frames.
    /// </summary>
    public static class EngineHost
    {
        /// <summary>Scene name to the code that creates the scene's root objects with their scripts.</summary>
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();

        /// <summary>Unscaled seconds per frame; the simulated clock advances by this each frame.</summary>
        public static float FrameStep = 1f / 30f;

        public static int ScreenWidth = 800;
        public static int ScreenHeight = 480;

        /// <summary>Set by Application.Quit.</summary>
        public static bool QuitRequested;

        /// <summary>The folder that Resources.Load reads, as Unity's Assets/Resources.</summary>
        public static string ResourcesPath = System.IO.Path.Combine(AppContext.BaseDirectory, "Resources");

        public static string PlayerPrefsPath
        {
            get { return PlayerPrefs.path; }
            set { PlayerPrefs.Open(value); }
        }

        public static void RunFrames(int count)
        {
            for (int i = 0; i < count && !QuitRequested; i++)
                Engine.RunFrame();
        }

        /// <summary>A touch seen in the next frame only.</summary>
        public static void AddTouch(TouchPhase phase, Vector2 position, Vector2 deltaPosition)
        {
            Input.touches.Add(new Touch(phase, position, deltaPosition));
        }

        public static void SetMouse(Vector3 position, bool leftButtonDown)
        {
            Input.mousePos = position;
            Input.mouseNow[0] = leftButtonDown;
        }

        public static void SetKey(KeyCode key, bool down)
        {
            if (down)
                Input.keysNow.Add(key);
            else
                Input.keysNow.Remove(key);
        }

        public static void SetAxis(string axisName, float value)
        {
            Input.axes[axisName] = value;
        }

        /// <summary>Destroys every object and restarts the clock, as a fresh start of the program.</summary>
        public static void Reset()
        {
            Engine.Reset();
        }
    }

    internal static class Engine
    {
        private static readonly List<GameObject> objects = new List<GameObject>();
        private static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Animation> animations = new List<Animation>();
        private static readonly List<Object> destroyQueue = new List<Object>();
        private static readonly List<Coroutine> coroutines = new List<Coroutine>();
        private static readonly List<KeyValuePair<float, Action>> invokes = new List<KeyValuePair<float, Action>>();
        private static readonly Dictionary<string, Type> scriptTypes = new Dictionary<string, Type>();
        private static readonly Dictionary<Type, MethodInfo[]> callbacks = new Dictionary<Type, MethodInfo[]>();
        /// <summary>
        /// Only these six script messages are sent by this stub. Unity also calls others, such as
        /// OnEnable, OnDisable, OnGUI and the collision and trigger messages, so a script's code in
        /// those methods never runs here.
        /// </summary>
        private static readonly string[] callbackNames = { "Awake", "Start", "Update", "LateUpdate", "FixedUpdate", "OnDestroy" };
        private const int AwakeCall = 0, StartCall = 1, UpdateCall = 2, LateUpdateCall = 3, FixedUpdateCall = 4, OnDestroyCall = 5;

        /// <summary>While above zero, new objects are assets or a scene under construction: no Awake yet.</summary>
        private static int suspendAwake;
        private static bool makingAsset;
        private static string pendingLevel;
        private static float fixedAccumulator;

        internal static void Register(GameObject go)
        {
            if (makingAsset)
                go.isAsset = true;
            else
                objects.Add(go);
        }

        internal static IEnumerable<GameObject> SceneObjects()
        {
            return objects.ToArray();
        }

        internal static bool IsBuiltInComponent(Type type)
        {
            return type.Assembly == typeof(Engine).Assembly && !type.IsAbstract && type != typeof(Transform)
                && type != typeof(Component) && type != typeof(Behaviour) && type != typeof(MonoBehaviour);
        }

        internal static void OnComponentAdded(Component c)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb == null)
                return;
            behaviours.Add(mb);
            if (suspendAwake == 0 && c.gameObject.activeInHierarchy)
                Awake(mb);
        }

        internal static void OnActivationChanged(GameObject go)
        {
            if (suspendAwake > 0 || go.isAsset)
                return;
            if (go.activeInHierarchy)
                AwakeTree(go);
        }

        private static void AwakeTree(GameObject go)
        {
            if (!go.activeInHierarchy || go.destroyed)
                return;
            foreach (Component c in go.components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null && !mb.awoken && !mb.destroyed)
                    Awake(mb);
            }
            foreach (Transform child in go.transform.children.ToArray())
                AwakeTree(child.gameObject);
        }

        private static void Awake(MonoBehaviour mb)
        {
            mb.awoken = true;
            Call(mb, AwakeCall);
        }

        private static MethodInfo[] Callbacks(Type type)
        {
            MethodInfo[] found;
            if (callbacks.TryGetValue(type, out found))
                return found;
            found = new MethodInfo[callbackNames.Length];
            for (int i = 0; i < callbackNames.Length; i++)
                found[i] = FindMethod(type, callbackNames[i], 0);
            callbacks[type] = found;
            return found;
        }

        /// <summary>Finds a method of any visibility, the most derived first, as Unity's messages do.</summary>
        private static MethodInfo FindMethod(Type type, string name, int maxParameters)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(flags))
                    if (m.Name == name && m.GetParameters().Length <= maxParameters && !m.ContainsGenericParameters)
                        return m;
            return null;
        }

        private static void Call(MonoBehaviour mb, int which)
        {
            MethodInfo m = Callbacks(mb.GetType())[which];
            if (m != null)
                Run(mb, m, null);
        }

        private static void Run(MonoBehaviour target, MethodInfo m, object[] args)
        {
            try
            {
                m.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
            }
        }

        private static void Guard(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }

        internal static bool CallByName(MonoBehaviour mb, string methodName, object value)
        {
            MethodInfo m = FindMethod(mb.GetType(), methodName, 1);
            if (m == null)
                return false;
            Run(mb, m, m.GetParameters().Length == 0 ? null : new object[] { value });
            return true;
        }

        private static bool Runs(MonoBehaviour mb)
        {
            return !mb.destroyed && mb.enabled && mb.gameObject.activeInHierarchy;
        }

        internal static void RunFrame()
        {
            Time.Advance(EngineHost.FrameStep);
            Input.BeginFrame();

            foreach (MonoBehaviour mb in behaviours.ToArray())
                if (mb.awoken && !mb.started && Runs(mb))
                {
                    mb.started = true;
                    Call(mb, StartCall);
                }

            fixedAccumulator += Time.deltaTime;
            while (fixedAccumulator >= Time.fixedDeltaTime && Time.fixedDeltaTime > 0f)
            {
                fixedAccumulator -= Time.fixedDeltaTime;
                RunPass(FixedUpdateCall);
                Physics.Step(Time.fixedDeltaTime);
            }

            RunPass(UpdateCall);
            RunInvokes();
            RunCoroutines();
            foreach (Animation a in animations.ToArray())
                if (a.destroyed)
                    animations.Remove(a);
                else
                    a.Advance(Time.deltaTime);
            RunPass(LateUpdateCall);

            DestroyQueued();
            Input.EndFrame();
            if (pendingLevel != null)
            {
                string level = pendingLevel;
                pendingLevel = null;
                LoadLevelNow(level);
            }
        }

        private static void RunPass(int which)
        {
            foreach (MonoBehaviour mb in behaviours.ToArray())
                if (mb.started && Runs(mb))
                    Call(mb, which);
        }

        // ---- destruction ----

        internal static void QueueDestroy(Object obj)
        {
            if (!destroyQueue.Contains(obj))
                destroyQueue.Add(obj);
        }

        private static void DestroyQueued()
        {
            while (destroyQueue.Count > 0)
            {
                Object o = destroyQueue[0];
                destroyQueue.RemoveAt(0);
                DestroyNow(o);
            }
        }

        private static void DestroyNow(Object o)
        {
            if (o.destroyed)
                return;
            GameObject go = o as GameObject;
            Component c = o as Component;
            if (go != null)
            {
                foreach (Transform child in go.transform.children.ToArray())
                    DestroyNow(child.gameObject);
                foreach (Component comp in go.components.ToArray())
                    DestroyComponent(comp);
                if (go.transform.parent != null)
                    go.transform.parent.children.Remove(go.transform);
                go.destroyed = true;
                objects.Remove(go);
            }
            else if (c != null)
            {
                // Destroying a Transform here destroys its whole GameObject along with its
                // children. Unity refuses to destroy a Transform and logs an error instead.
                if (c is Transform)
                    DestroyNow(c.gameObject);
                else
                {
                    DestroyComponent(c);
                    c.gameObject.components.Remove(c);
                }
            }
            else
                o.destroyed = true;
        }

        private static void DestroyComponent(Component c)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null && mb.awoken && !mb.destroyed)
                Call(mb, OnDestroyCall);
            c.destroyed = true;
            if (mb != null)
                behaviours.Remove(mb);
        }

        // ---- coroutines and Invoke ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine co = new Coroutine(owner, routine);
            Step(co);
            if (!co.done)
                coroutines.Add(co);
            return co;
        }

        private static void Step(Coroutine co)
        {
            bool more = false;
            Guard(() => more = co.routine.MoveNext());
            co.waitFor = null;
            co.resumeTime = 0f;
            co.resumeFrame = Time.frameCount + 1;
            if (!more)
            {
                co.done = true;
                return;
            }
            // Only WaitForSeconds, a Coroutine and a nested IEnumerator get their own handling
            // here. Any other yielded value resumes on the next frame, after Update. Unity resumes
            // a WaitForEndOfFrame at the end of the same frame and a WaitForFixedUpdate after the
            // next fixed step.
            object current = co.routine.Current;
            if (current is WaitForSeconds)
                co.resumeTime = Time.time + ((WaitForSeconds)current).seconds;
            else if (current is Coroutine)
                co.waitFor = (Coroutine)current;
            else if (current is IEnumerator)
                co.waitFor = StartCoroutine(co.owner, (IEnumerator)current);
        }

        private static void RunCoroutines()
        {
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy)
                    co.done = true;
                else if (Time.frameCount >= co.resumeFrame && Time.time >= co.resumeTime && (co.waitFor == null || co.waitFor.done))
                    Step(co);
                if (co.done)
                    coroutines.Remove(co);
            }
        }

        internal static void Invoke(MonoBehaviour target, string methodName, float delay)
        {
            invokes.Add(new KeyValuePair<float, Action>(Time.time + delay, () =>
            {
                if (!target.destroyed && !CallByName(target, methodName, null))
                    Debug.LogError("Trying to Invoke method: " + target.GetType().Name + "." + methodName + " couldn't be called.");
            }));
        }

        private static void RunInvokes()
        {
            foreach (KeyValuePair<float, Action> call in invokes.ToArray())
                if (Time.time >= call.Key)
                {
                    invokes.Remove(call);
                    call.Value();
                }
        }

        // ---- scenes ----

        internal static void LoadLevel(string name)
        {
            pendingLevel = name;
        }

        private static void LoadLevelNow(string name)
        {
            // The current scene is destroyed before the name is looked up, so a name missing from
            // the host's table leaves only the objects kept across loads. Unity logs an error and
            // keeps the current scene when a level cannot be loaded.
            foreach (GameObject go in objects.ToArray())
                if (go.transform.parent == null && !go.transform.root.gameObject.keepOnLoad)
                    DestroyNow(go);
            Action build;
            if (!EngineHost.Scenes.TryGetValue(name, out build))
            {
                Debug.LogError("Level '" + name + "' is not in the host's scene table.");
                return;
            }
            int before = objects.Count;
            suspendAwake++;
            List<GameObject> roots = new List<GameObject>();
            try
            {
                Guard(build);
                for (int i = before; i < objects.Count; i++)
                    if (objects[i].transform.parent == null)
                        roots.Add(objects[i]);
                foreach (GameObject root in roots)
                    FillPlaceholders(root);
            }
            finally
            {
                suspendAwake--;
            }
            foreach (GameObject root in roots)
                AwakeTree(root);
        }

        // ---- prefabs, copies and blank placeholders ----

        /// <summary>The game's script class of that name, if there is one.</summary>
        internal static Type FindScript(string name)
        {
            Type found;
            if (scriptTypes.TryGetValue(name, out found))
                return found;
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = a.GetTypes(); }
                catch (ReflectionTypeLoadException e) { types = e.Types; }
                foreach (Type t in types)
                    if (t != null && t.Name == name && typeof(MonoBehaviour).IsAssignableFrom(t) && !t.IsAbstract && !t.ContainsGenericParameters)
                        found = t;
            }
            scriptTypes[name] = found;
            return found;
        }

        /// <summary>
        /// A blank prefab held by Resources, named after the path's last part and carrying the
        /// scripts its view names, else the game's script of that name; null where the game has no
        /// such script.
        /// </summary>
        internal static GameObject MakeBlankPrefab(string name, View view)
        {
            List<Type> scripts = new List<Type>();
            foreach (string script in view != null && view.scripts.Count > 0 ? view.scripts : new List<string> { name })
                if (FindScript(script) != null)
                    scripts.Add(FindScript(script));
            if (scripts.Count == 0)
                return null;
            makingAsset = true;
            suspendAwake++;
            try
            {
                GameObject prefab = new GameObject(name);
                prefab.isBlank = true;
                prefab.view = view;
                foreach (Type script in scripts)
                    prefab.AddComponent(script);
                return prefab;
            }
            finally
            {
                makingAsset = false;
                suspendAwake--;
            }
        }

        internal static Object Instantiate(Object original)
        {
            GameObject sourceObject = original as GameObject ?? (original is Component ? ((Component)original).gameObject : null);
            if (sourceObject == null)
                return original.CloneAsset();

            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject copy;
            suspendAwake++;
            try
            {
                copy = CloneTree(sourceObject, map);
                copy.name = sourceObject.name + "(Clone)";
                foreach (KeyValuePair<Object, Object> pair in map)
                    if (pair.Key is Component)
                        CopyFields(pair.Key, pair.Value, map);
                FillPlaceholders(copy);
            }
            finally
            {
                suspendAwake--;
            }
            AwakeTree(copy);
            return map[original];
        }

        private static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(source.name);
            copy.tag = source.tag;
            copy.layer = source.layer;
            copy.isBlank = source.isBlank;
            copy.view = source.view;
            copy.SetActive(source.activeSelf);
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localRotation = source.transform.localRotation;
            copy.transform.localScale = source.transform.localScale;
            map[source] = copy;
            map[source.transform] = copy.transform;
            foreach (Component c in source.components)
                if (!(c is Transform) && !c.destroyed)
                    map[c] = copy.AddComponent(c.GetType());
            foreach (Transform child in source.transform.children)
                if (!child.destroyed)
                    CloneTree(child.gameObject, map).transform.SetParent(copy.transform, false);
            return copy;
        }

        /// <summary>The fields Unity serializes: public or [SerializeField], not static, const or readonly.</summary>
        private static IEnumerable<FieldInfo> SerializedFields(Type type)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(flags))
                    if ((f.IsPublic || f.IsDefined(typeof(SerializeField), false)) && !f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute), false)
                        && !typeof(Delegate).IsAssignableFrom(f.FieldType))
                        yield return f;
        }

        private static void CopyFields(object source, object target, Dictionary<Object, Object> map)
        {
            foreach (FieldInfo f in SerializedFields(source.GetType()))
                f.SetValue(target, CopyValue(f.GetValue(source), map));
        }

        private static object CopyValue(object value, Dictionary<Object, Object> map)
        {
            if (value == null)
                return null;
            Object unityObject = value as Object;
            if (unityObject != null)
            {
                Object mapped;
                return map.TryGetValue(unityObject, out mapped) ? mapped : value;
            }
            Array array = value as Array;
            if (array != null)
            {
                Array copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++)
                    copy.SetValue(CopyValue(array.GetValue(i), map), i);
                return copy;
            }
            Type type = value.GetType();
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList copy = (IList)Activator.CreateInstance(type);
                foreach (object item in (IList)value)
                    copy.Add(CopyValue(item, map));
                return copy;
            }
            if (type.IsClass && type != typeof(string) && type.IsDefined(typeof(SerializableAttribute), false))
            {
                object copy = Activator.CreateInstance(type, true);
                CopyFields(value, copy, map);
                return copy;
            }
            return value;
        }

        /// <summary>
        /// Gives every unset serialized field of the scripts in this tree what Unity's serializer and
        /// the missing scene would: an empty array for an array, and for a GameObject or component a
        /// blank child named after the field, carrying that component; so does a null element of an
        /// array of them. A component of the same type further up the hierarchy is reused for a
        /// field, so references do not recurse without end. The tree's view, if any, gives arrays
        /// their lengths, fields their shared objects, and values.
        /// </summary>
        private static void FillPlaceholders(GameObject root)
        {
            FillPlaceholders(root, root.view);
        }

        private static void FillPlaceholders(GameObject go, View view)
        {
            foreach (Component c in go.components.ToArray())
                if (c is MonoBehaviour)
                    FillFields((MonoBehaviour)c, view);
            foreach (Transform child in go.transform.children.ToArray())
                FillPlaceholders(child.gameObject, view);
        }

        private static void FillFields(MonoBehaviour mb, View view)
        {
            List<FieldInfo> sameAs = new List<FieldInfo>();
            foreach (FieldInfo f in SerializedFields(mb.GetType()))
            {
                Type type = f.FieldType;
                object value = f.GetValue(mb);
                if (view != null && typeof(Object).IsAssignableFrom(type) && view.SameAs(mb, f.Name) != null)
                    sameAs.Add(f);
                else if (type.IsArray)
                    f.SetValue(mb, Sized((Array)value ?? Array.CreateInstance(type.GetElementType(), 0),
                        view != null ? view.ArrayLength(mb, f.Name) : -1, mb, f.Name, view));
                else if (type == typeof(GameObject))
                {
                    if (!Object.IsAlive((Object)value))
                        f.SetValue(mb, BlankOf(type, mb.gameObject, f.Name, view));
                }
                else if (typeof(Component).IsAssignableFrom(type) && !type.IsAbstract && !Object.IsAlive((Object)value))
                {
                    Component found = null;
                    for (Transform t = mb.transform; t != null && found == null; t = t.parent)
                        foreach (Component c in t.gameObject.components)
                            if (!c.destroyed && type.IsInstanceOfType(c))
                            {
                                found = c;
                                break;
                            }
                    f.SetValue(mb, found ?? BlankOf(type, mb.gameObject, f.Name, view));
                }
            }
            foreach (FieldInfo f in sameAs)
                f.SetValue(mb, AsFieldValue(f.FieldType, View.Resolve(mb, view.SameAs(mb, f.Name))));
            if (view != null)
                view.SetValues(mb);
        }

        /// <summary>An object for a field of that type: a component's GameObject for a GameObject field.</summary>
        internal static object AsFieldValue(Type type, object other)
        {
            return type == typeof(GameObject) && other is Component ? ((Component)other).gameObject : other;
        }

        /// <summary>Removes the blank child made for the owner's field, once a view has pointed the field elsewhere.</summary>
        internal static void DropBlank(object value, Component owner, string field)
        {
            GameObject blank = value is Component ? ((Component)value).gameObject : value as GameObject;
            if (owner != null && blank != null && blank.isBlank && blank.name == field && blank.transform.parent == owner.transform)
                DestroyNow(blank);
        }

        /// <summary>
        /// The array at that length (unchanged for -1), its empty elements of GameObjects or
        /// components given blank children of the owner named after the field.
        /// </summary>
        internal static Array Sized(Array array, int length, MonoBehaviour owner, string name, View view)
        {
            Type element = array.GetType().GetElementType();
            if (length >= 0 && length != array.Length)
            {
                Array sized = Array.CreateInstance(element, length);
                Array.Copy(array, sized, Math.Min(length, array.Length));
                array = sized;
            }
            bool isObject = element == typeof(GameObject) || typeof(Component).IsAssignableFrom(element) && !element.IsAbstract;
            for (int i = 0; i < array.Length && isObject; i++)
                if (!Object.IsAlive((Object)array.GetValue(i)))
                    array.SetValue(BlankOf(element, owner.gameObject, name, view), i);
            return array;
        }

        /// <summary>A blank child: the GameObject, or the component of that type it carries, filled in turn.</summary>
        private static Object BlankOf(Type type, GameObject parent, string name, View view)
        {
            GameObject child = BlankChild(parent, name);
            if (type == typeof(GameObject))
                return child;
            if (type == typeof(Transform))
                return child.transform;
            Component c = child.AddComponent(type);
            if (c is MonoBehaviour)
                FillFields((MonoBehaviour)c, view);
            return c;
        }

        private static GameObject BlankChild(GameObject parent, string name)
        {
            GameObject child = new GameObject(name);
            child.isBlank = true;
            child.transform.SetParent(parent.transform, false);
            return child;
        }

        internal static void Reset()
        {
            destroyQueue.Clear();
            foreach (GameObject go in objects.ToArray())
                if (go.transform.parent == null)
                    DestroyNow(go);
            objects.Clear();
            behaviours.Clear();
            animations.Clear();
            Physics.Reset();
            coroutines.Clear();
            invokes.Clear();
            pendingLevel = null;
            fixedAccumulator = 0f;
            EngineHost.QuitRequested = false;
            Time.Reset();
            Input.EndFrame();
            Input.Clear();
            Resources.Clear();
        }
    }
}
