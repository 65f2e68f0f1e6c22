// Stand-in for the engine's player loop: scenes, prefabs, the lifecycle messages, trigger overlaps,
// destruction and the frame call the host drives. Everything the stand-ins do is printed to Out.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Runtime
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        /// <summary>Scripts wait for Start in the order they were first enabled.</summary>
        static readonly List<MonoBehaviour> startQueue = new List<MonoBehaviour>();
        internal static int prefabBuilding;
        static int suspended;
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly Dictionary<string, Func<Object>> resourceBuilders = new Dictionary<string, Func<Object>>();
        static readonly Dictionary<string, Object> resources = new Dictionary<string, Object>();
        static readonly Dictionary<(Type, string, bool), MethodInfo> methods = new Dictionary<(Type, string, bool), MethodInfo>();
        static HashSet<(Collider2D, Collider2D)> overlaps = new HashSet<(Collider2D, Collider2D)>();
        internal static string pendingScene;

        public static TextWriter Out = Console.Out;
        /// <summary>Exceptions thrown by scripts, printed as the engine's console would show them.</summary>
        public static readonly List<string> Errors = new List<string>();
        /// <summary>Runs each frame after Start and before Update (the network stand-in's dispatch).</summary>
        public static event Action BeforeUpdate;
        /// <summary>Clears the stand-ins' own state when the engine is reset.</summary>
        public static event Action Resetting;
        public static bool QuitRequested;
        public static string ActiveScene { get; private set; }

        public static void Print(string line) => Out.WriteLine(line);

        public static void RegisterScene(string name, Action build) => scenes[name] = build;

        /// <summary>build makes the object once, outside the scene: a prefab, or a sprite.</summary>
        public static void RegisterResource(string name, Func<Object> build) => resourceBuilders[name] = build;

        internal static Object LoadResource(string name)
        {
            if (resources.TryGetValue(name, out Object cached)) return cached;
            if (!resourceBuilders.TryGetValue(name, out Func<Object> build)) return null;
            prefabBuilding++;
            try { cached = build(); }
            finally { prefabBuilding--; }
            if (cached != null) cached.name = name;
            resources[name] = cached;
            return cached;
        }

        public static IEnumerable<GameObject> SceneObjects => objects.ToArray();

        public static void Reset()
        {
            foreach (GameObject go in objects.ToArray()) DestroyNow(go);
            objects.Clear();
            behaviours.Clear();
            destroyQueue.Clear();
            startQueue.Clear();
            resources.Clear();
            overlaps.Clear();
            Errors.Clear();
            pendingScene = null;
            ActiveScene = null;
            QuitRequested = false;
            Time.Reset();
            Input.EndFrame();
            PlayerPrefs.Reload();
            Social.Active = null;
            Resetting?.Invoke();
        }

        /// <summary>Destroys the loaded scene's objects and builds the named one, as a load does.</summary>
        public static void LoadSceneNow(string name)
        {
            pendingScene = null;
            if (!scenes.TryGetValue(name, out Action build))
            {
                Print("[scene] no scene named " + name);
                return;
            }
            foreach (GameObject go in objects.ToArray())
            {
                if (go.transform.parent == null) DestroyNow(go);
            }
            destroyQueue.Clear();
            startQueue.Clear();
            overlaps.Clear();
            Time.timeSinceLevelLoad = 0f;
            ActiveScene = name;
            Print("[scene] " + name + " loaded");
            suspended++;
            try { build(); }
            finally { suspended--; }
            foreach (GameObject go in objects.ToArray()) SyncOne(go);
        }

        /// <summary>One frame: Start for new scripts, the network, Update, triggers, destruction, a pending load.</summary>
        public static void Frame(float dt)
        {
            Time.Advance(dt);
            bool any = true;
            while (any)
            {
                any = false;
                foreach (MonoBehaviour mb in startQueue.ToArray())
                {
                    if (mb.live && !mb.started && !mb.destroyed)
                    {
                        mb.started = true;
                        startQueue.Remove(mb);
                        Call(mb, "Start", null);
                        any = true;
                    }
                }
            }
            startQueue.RemoveAll(mb => mb.destroyed);
            BeforeUpdate?.Invoke();
            foreach (MonoBehaviour mb in behaviours.ToArray())
            {
                if (mb.live && mb.started && !mb.destroyed) Call(mb, "Update", null);
            }
            // Trigger messages are sent after Update here; in Unity, the physics step and its
            // trigger messages run before Update in each frame.
            Triggers();
            FlushDestroyed();
            if (pendingScene != null) LoadSceneNow(pendingScene);
            Input.EndFrame();
        }

        /// <summary>The engine's message to every active script that has the method.</summary>
        internal static void Broadcast(string method, object value)
        {
            foreach (MonoBehaviour mb in behaviours.ToArray())
            {
                if (mb.live && !mb.destroyed) Call(mb, method, value);
            }
        }

        internal static void Sync(GameObject root)
        {
            if (suspended > 0 || root.isPrefab) return;
            SyncOne(root);
            foreach (Transform child in root.transform.children.ToArray()) Sync(child.gameObject);
        }

        static void SyncOne(GameObject go)
        {
            if (go.isPrefab || go.destroyed) return;
            foreach (Component c in go.components.ToArray())
            {
                if (!(c is MonoBehaviour mb) || mb.destroyed) continue;
                if (go.activeInHierarchy && !mb.awoken)
                {
                    mb.awoken = true;
                    Call(mb, "Awake", null);
                }
                bool wanted = go.activeInHierarchy && mb.enabled && !mb.destroyed;
                if (wanted && !mb.live)
                {
                    mb.live = true;
                    if (!mb.started && !startQueue.Contains(mb)) startQueue.Add(mb);
                    Call(mb, "OnEnable", null);
                }
                else if (!wanted && mb.live)
                {
                    mb.live = false;
                    Call(mb, "OnDisable", null);
                }
            }
        }

        internal static MethodInfo Find(Type type, string name, bool withArgument)
        {
            if (methods.TryGetValue((type, name, withArgument), out MethodInfo found)) return found;
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
            {
                MethodInfo[] candidates = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(m => m.Name == name && m.GetParameters().Length <= 1).ToArray();
                found = candidates.FirstOrDefault(m => m.GetParameters().Length == (withArgument ? 1 : 0)) ?? candidates.FirstOrDefault();
            }
            methods[(type, name, withArgument)] = found;
            return found;
        }

        /// <summary>Calls a message method by name; a script's exception is printed and the frame goes on.</summary>
        internal static void Call(MonoBehaviour mb, string name, object value)
        {
            MethodInfo m = Find(mb.GetType(), name, value != null);
            if (m == null) return;
            Invoke(mb, m, m.GetParameters().Length == 1 ? new[] { value } : null);
        }

        internal static object Invoke(object target, MethodInfo m, object[] args)
        {
            try
            {
                return m.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Exception inner = e.InnerException ?? e;
                string line = "[exception] " + m.DeclaringType.Name + "." + m.Name + ": " + inner.GetType().Name + ": " + inner.Message;
                Errors.Add(line + "\n" + inner.StackTrace);
                Print(line);
                return null;
            }
        }

        static void Triggers()
        {
            List<Collider2D> colliders = new List<Collider2D>();
            foreach (GameObject go in objects)
            {
                if (!go.activeInHierarchy) continue;
                foreach (Component c in go.components)
                {
                    if (c is Collider2D col && col.enabled && !col.destroyed) colliders.Add(col);
                }
            }
            HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
            List<(Collider2D, Collider2D)> entered = new List<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    // Here, any overlapping pair counts if one collider is a trigger, and no
                    // rigidbody is needed. In Unity, a 2D trigger message also needs a Rigidbody2D
                    // on one of the two objects.
                    if (!(a.isTrigger || b.isTrigger) || !Collider2D.Overlap(a, b)) continue;
                    now.Add((a, b));
                    if (!overlaps.Contains((a, b)) && !overlaps.Contains((b, a))) entered.Add((a, b));
                }
            }
            List<(Collider2D, Collider2D)> exited = overlaps.Where(p => !now.Contains(p) && !now.Contains((p.Item2, p.Item1))).ToList();
            overlaps = now;
            foreach ((Collider2D a, Collider2D b) in entered)
            {
                if (!a.destroyed && !b.destroyed) a.gameObject.SendMessage("OnTriggerEnter2D", b);
                if (!a.destroyed && !b.destroyed) b.gameObject.SendMessage("OnTriggerEnter2D", a);
            }
            foreach ((Collider2D a, Collider2D b) in exited)
            {
                if (!a.destroyed) a.gameObject.SendMessage("OnTriggerExit2D", b);
                if (!b.destroyed) b.gameObject.SendMessage("OnTriggerExit2D", a);
            }
        }

        static void FlushDestroyed()
        {
            while (destroyQueue.Count > 0)
            {
                Object[] queued = destroyQueue.ToArray();
                destroyQueue.Clear();
                foreach (Object o in queued) DestroyNow(o);
            }
        }

        static void Subtree(GameObject go, List<GameObject> into)
        {
            into.Add(go);
            foreach (Transform child in go.transform.children) Subtree(child.gameObject, into);
        }

        static void DestroyNow(Object o)
        {
            if (o.destroyed) return;
            if (o is GameObject root)
            {
                List<GameObject> all = new List<GameObject>();
                Subtree(root, all);
                foreach (GameObject go in all)
                {
                    foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToArray())
                    {
                        if (mb.live) { mb.live = false; Call(mb, "OnDisable", null); }
                    }
                }
                foreach (GameObject go in all)
                {
                    foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToArray())
                    {
                        if (mb.awoken) Call(mb, "OnDestroy", null);
                    }
                }
                foreach (GameObject go in all)
                {
                    go.destroyed = true;
                    foreach (Component c in go.components) c.destroyed = true;
                    objects.Remove(go);
                    behaviours.RemoveAll(b => b.ownerObject == go);
                }
                root.transform.parentTransform?.children.Remove(root.transform);
            }
            else if (o is Component c && !(c is Transform))
            {
                if (c is MonoBehaviour mb)
                {
                    if (mb.live) { mb.live = false; Call(mb, "OnDisable", null); }
                    if (mb.awoken) Call(mb, "OnDestroy", null);
                    behaviours.Remove(mb);
                }
                c.destroyed = true;
                c.gameObject.components.Remove(c);
            }
            else
            {
                o.destroyed = true;
            }
        }

        /// <summary>What a pointer on target reaches: the shown object whose enabled collider holds that point
        /// nearest the camera (lowest z; target on a tie), or null when target's own colliders are off.</summary>
        public static GameObject PointedAt(GameObject target)
        {
            bool Takes(GameObject go) => go.activeInHierarchy && go.components.OfType<Collider2D>().Any(c => c.enabled && !c.destroyed && c.Contains(target.transform.position));
            if (!Takes(target)) return null;
            GameObject front = target;
            foreach (GameObject go in objects)
            {
                if (go.transform.position.z < front.transform.position.z && Takes(go)) front = go;
            }
            return front;
        }

        public static void SetMouse(float x, float y) => Input.mousePosition = new Vector3(x, y, 0);
        public static void PressFire() => Input.fire1 = true;
        public static void PressKey(string key) => Input.keys.Add(key.ToLowerInvariant());

        internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
        {
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            if (source == null) return null;
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            List<(Component, Component)> pairs = new List<(Component, Component)>();
            List<GameObject> created = new List<GameObject>();
            int wasBuilding = prefabBuilding;
            prefabBuilding = 0;
            suspended++;
            GameObject copy;
            try
            {
                copy = CloneTree(source, null, map, pairs, created);
                foreach ((Component from, Component to) in pairs) CopyFields(from, to, map);
            }
            finally
            {
                suspended--;
                prefabBuilding = wasBuilding;
            }
            copy.name = source.name + "(Clone)";
            copy.transform.localPosition = position ?? source.transform.position;
            copy.transform.rotation = rotation ?? source.transform.rotation;
            foreach (GameObject go in created) SyncOne(go);
            return map[original];
        }

        static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map, List<(Component, Component)> pairs, List<GameObject> created)
        {
            GameObject copy = new GameObject(source.name);
            created.Add(copy);
            copy.tag = source.tag;
            copy.layer = source.layer;
            copy.activeSelfFlag = source.activeSelfFlag;
            map[source] = copy;
            map[source.transform] = copy.transform;
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.rotation = source.transform.rotation;
            copy.transform.localScale = source.transform.localScale;
            if (parent != null)
            {
                copy.transform.parentTransform = parent;
                parent.children.Add(copy.transform);
            }
            foreach (Component c in source.components)
            {
                if (c is Transform) continue;
                Component made = (Component)Activator.CreateInstance(c.GetType());
                copy.Attach(made);
                map[c] = made;
                pairs.Add((c, made));
            }
            foreach (Transform child in source.transform.children) CloneTree(child.gameObject, copy.transform, map, pairs, created);
            return copy;
        }

        /// <summary>Scripts keep their public fields, the engine's own components all of theirs.</summary>
        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            bool engineType = from.GetType().Assembly == typeof(Runtime).Assembly;
            for (Type t = from.GetType(); t != typeof(Component) && t != null; t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // Non-public fields of a script's own types are skipped even when marked
                    // SerializeField, which Unity would copy to the clone.
                    if (f.IsDefined(typeof(NonSerializedAttribute), false) || (!engineType && !f.IsPublic && t.Assembly != typeof(Runtime).Assembly)) continue;
                    // A List or other plain class value is shared by reference between the
                    // original and the copy here. Unity's serialization gives the copy its own
                    // instance.
                    f.SetValue(to, Remap(f.GetValue(from), map));
                }
            }
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o) return map.TryGetValue(o, out Object mapped) ? mapped : o;
            if (value is Array array)
            {
                Array copy = (Array)array.Clone();
                if (!array.GetType().GetElementType().IsValueType)
                {
                    for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(array.GetValue(i), map), i);
                }
                return copy;
            }
            return value;
        }
    }
}
