// Stand-in for the game engine (not the engine itself): the frame loop, scene loading and the log.
// This class is the stand-in's own API for the host program and the tests.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal class Repeating
        {
            internal MonoBehaviour owner;
            internal MethodInfo method;
            internal float next;
            internal float rate;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Repeating> invokes = new List<Repeating>();
        internal static readonly List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>>();
        static readonly Dictionary<int, KeyValuePair<string, Action>> scenes = new Dictionary<int, KeyValuePair<string, Action>>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        internal static int pendingLevel = -1;
        static GameObject pressed;
        static GameObject hovered;

        /// <summary>Every line the stand-in logged: scene loads, URLs, sounds, requests, print and Debug.</summary>
        public static readonly List<string> log = new List<string>();

        public static event Action<string> Logged;

        public static bool quitRequested { get; internal set; }

        static int frameCount;

        internal static void Write(string line)
        {
            log.Add(line);
            Logged?.Invoke(line);
        }

        public static void RegisterScene(int index, string name, Action build)
        {
            scenes[index] = new KeyValuePair<string, Action>(name, build);
        }

        /// <summary>Every active object of the scene without a parent, in creation order.</summary>
        public static GameObject[] RootObjects()
        {
            return objects.FindAll(go => Object.Alive(go) && go.transform.parent == null && go.activeSelf).ToArray();
        }

        /// <summary>Clears the scene, the timers, the input and the log; registered scenes and prefabs stay.</summary>
        public static void Reset()
        {
            ClearScene();
            log.Clear();
            Time.Reset();
            Input.Reset();
            quitRequested = false;
            pendingLevel = -1;
            frameCount = 0;
        }

        static void ClearScene()
        {
            foreach (GameObject go in objects.ToArray()) DestroyNow(go);
            objects.Clear();
            coroutines.Clear();
            invokes.Clear();
            destroyQueue.Clear();
            pressed = hovered = null;
        }

        /// <summary>Destroys every scene object and runs the builder registered for the index.</summary>
        public static void LoadScene(int index)
        {
            ClearScene();
            KeyValuePair<string, Action> scene = scenes[index];
            Application.loadedLevel = index;
            Application.loadedLevelName = scene.Key;
            Write("scene: " + index + " " + scene.Key);
            scene.Value();
        }

        internal static void MakeAsset(GameObject go)
        {
            objects.Remove(go);
            foreach (Transform child in go.transform.children) MakeAsset(child.gameObject);
        }

        /// <summary>Runs one frame of the given length in seconds of game time.</summary>
        public static void Frame(float seconds)
        {
            frameCount++;
            Time.Advance(seconds);
            GL.drawn.Clear();
            for (int pass = 0; pass < 10; pass++)
            {
                List<MonoBehaviour> fresh = Behaviours(false);
                if (fresh.Count == 0) break;
                foreach (MonoBehaviour b in fresh)
                {
                    b.started = true;
                    Send(b, "Start");
                }
            }
            MouseEvents();
            foreach (MonoBehaviour b in Behaviours(true))
                if (Object.Alive(b) && b.enabled && b.gameObject.activeInHierarchy) Send(b, "Update");
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (!c.finished && c.steppedFrame < frameCount && Time.time >= c.resumeAt) Step(c);
            }
            coroutines.RemoveAll(c => c.finished);
            foreach (Repeating r in invokes.ToArray())
            {
                if (Object.Alive(r.owner) && Time.time >= r.next)
                {
                    r.next += r.rate;
                    Call(r.owner, r.method);
                }
            }
            invokes.RemoveAll(r => !Object.Alive(r.owner));
            foreach (GameObject go in objects.ToArray())
            {
                Camera camera = go.GetComponent<Camera>();
                if (camera != null && camera.enabled && go.activeInHierarchy)
                    foreach (MonoBehaviour b in go.GetComponents<MonoBehaviour>()) Send(b, "OnPostRender");
            }
            foreach (KeyValuePair<Object, float> due in destroyQueue.ToArray())
            {
                if (due.Value <= Time.time)
                {
                    destroyQueue.Remove(due);
                    DestroyNow(due.Key);
                }
            }
            Input.EndFrame();
            if (pendingLevel >= 0)
            {
                int level = pendingLevel;
                pendingLevel = -1;
                LoadScene(level);
            }
        }

        static List<MonoBehaviour> Behaviours(bool started)
        {
            var found = new List<MonoBehaviour>();
            foreach (GameObject go in objects.ToArray())
            {
                if (!Object.Alive(go) || !go.activeInHierarchy) continue;
                foreach (Component c in go.components.ToArray())
                    if (c is MonoBehaviour b && b.started == started && b.enabled && Object.Alive(b)) found.Add(b);
            }
            return found;
        }

        // OnMouseExit when the pointer leaves a collider, OnMouseDrag on the collider pressed while
        // the button is held.
        static void MouseEvents()
        {
            // Only OnMouseExit and OnMouseDrag are sent here, and only with a main camera. Unlike
            // Unity, this stub never sends OnMouseDown, OnMouseUp, OnMouseEnter or OnMouseOver, so
            // scripts relying on those get no mouse events.
            Camera camera = Camera.main;
            if (camera == null) return;
            RaycastHit hit;
            GameObject under = Physics.Raycast(camera.ScreenPointToRay(Input.mousePosition), out hit) ? hit.collider.gameObject : null;
            if (Input.GetMouseButtonDown(0)) pressed = under;
            if (Object.Alive(hovered) && !ReferenceEquals(hovered, under)) SendAll(hovered, "OnMouseExit");
            hovered = under;
            if (Input.GetMouseButton(0) && Object.Alive(pressed)) SendAll(pressed, "OnMouseDrag");
            if (!Input.GetMouseButton(0)) pressed = null;
        }

        static void SendAll(GameObject go, string message)
        {
            foreach (MonoBehaviour b in go.GetComponents<MonoBehaviour>())
                if (b.enabled) Send(b, message);
        }

        static void Send(MonoBehaviour b, string message)
        {
            MethodInfo method = FindMethod(b.GetType(), message, false);
            if (method != null) Call(b, method);
        }

        static void Call(MonoBehaviour b, MethodInfo method)
        {
            try
            {
                method.Invoke(b, null);
            }
            catch (TargetInvocationException e)
            {
                Report(b, e.InnerException);
            }
        }

        static void Report(MonoBehaviour b, Exception e)
        {
            Write("exception: " + e.GetType().Name + " in " + b.GetType().Name + " on " + b.gameObject.name + ": " + e.Message);
        }

        internal static MethodInfo FindMethod(Type type, string name, bool required = true)
        {
            string key = type.FullName + "." + name;
            if (!methods.TryGetValue(key, out MethodInfo found))
            {
                for (Type t = type; t != null && found == null; t = t.BaseType)
                    found = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                methods[key] = found;
            }
            if (found == null && required) throw new MissingMethodException(type.Name, name);
            return found;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var c = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(c);
            Step(c);
            return c;
        }

        static void Step(Coroutine c)
        {
            if (!Object.Alive(c.owner) || !c.owner.gameObject.activeInHierarchy)
            {
                c.finished = true;
                return;
            }
            c.steppedFrame = frameCount;
            bool more;
            try
            {
                more = c.routine.MoveNext();
            }
            catch (Exception e)
            {
                Report(c.owner, e);
                more = false;
            }
            // Any yielded value other than WaitForSeconds resumes on the next frame. Unlike Unity,
            // yielding a nested coroutine does not wait for that coroutine to finish, and yielding
            // WaitForEndOfFrame does not wait for the end of the current frame.
            if (!more) c.finished = true;
            else if (c.routine.Current is WaitForSeconds wait) c.resumeAt = Time.time + wait.seconds;
            else c.resumeAt = 0f;
        }

        internal static void DestroyNow(Object obj)
        {
            if (!Object.Alive(obj)) return;
            if (obj is GameObject go)
            {
                foreach (Transform child in go.transform.children.ToArray()) DestroyNow(child.gameObject);
                foreach (Component c in go.components) c.isDestroyed = true;
                go.transform.SetParentDirect(null);
                objects.Remove(go);
            }
            else if (obj is Component component)
            {
                component.gameObject.components.Remove(component);
            }
            obj.isDestroyed = true;
        }
    }
}
