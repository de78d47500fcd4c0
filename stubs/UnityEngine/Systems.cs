// Stand-in for the game engine (not the engine itself): time, input, the top-down camera, box
// raycasts, resources, application, saved preferences and the device settings the scripts touch.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float timeScale = 1f;

        internal static void Advance(float seconds)
        {
            deltaTime = seconds * timeScale;
            time += deltaTime;
        }

        internal static void Reset()
        {
            time = deltaTime = 0f;
            timeScale = 1f;
        }
    }

    /// <summary>
    /// Input state for one frame. SetMouse, SetTouches and PressKey are the stand-in's API for the
    /// host; touches and keys last one frame.
    /// </summary>
    public static class Input
    {
        static bool held, heldBefore;
        static readonly List<Touch> touches = new List<Touch>();
        static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();

        public static bool simulateMouseWithTouches;
        public static Vector3 mousePosition { get; private set; }
        public static int touchCount { get { return touches.Count; } }

        public static Touch GetTouch(int index) { return touches[index]; }
        /// <summary>
        /// Only the left button (0) ever reports held, unlike Unity, which also tracks buttons 1
        /// and 2.
        /// </summary>
        public static bool GetMouseButton(int button) { return button == 0 && held; }
        public static bool GetMouseButtonDown(int button) { return button == 0 && held && !heldBefore; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && !held && heldBefore; }
        public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }

        public static void SetMouse(Vector2 position, bool buttonHeld)
        {
            mousePosition = position;
            held = buttonHeld;
        }

        public static void SetTouches(params Touch[] fingers)
        {
            touches.Clear();
            touches.AddRange(fingers);
        }

        public static void PressKey(KeyCode key) { keys.Add(key); }

        internal static void EndFrame()
        {
            heldBefore = held;
            touches.Clear();
            keys.Clear();
        }

        internal static void Reset()
        {
            held = heldBefore = false;
            mousePosition = Vector3.zero;
            EndFrame();
        }
    }

    /// <summary>
    /// A camera looking straight down -y: screen right is +x, screen up is +z, and
    /// orthographicSize is half the visible height.
    /// </summary>
    public class Camera : Behaviour
    {
        public bool orthographic = true;
        public float orthographicSize = 5f;
        public float fieldOfView = 60f;
        public CameraClearFlags clearFlags = CameraClearFlags.Skybox;
        public Color backgroundColor;

        public static Camera main
        {
            get
            {
                foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera"))
                {
                    Camera camera = go.GetComponent<Camera>();
                    if (camera != null && camera.enabled) return camera;
                }
                return null;
            }
        }

        float UnitsPerPixel { get { return 2f * orthographicSize / Screen.height; } }

        /// <summary>
        /// Both conversions assume an orthographic camera looking down -y, ignoring the
        /// orthographic flag, fieldOfView and the camera's rotation, which Unity uses.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 point)
        {
            Vector3 c = transform.position;
            return new Vector3(c.x + (point.x - Screen.width / 2f) * UnitsPerPixel, c.y - point.z, c.z + (point.y - Screen.height / 2f) * UnitsPerPixel);
        }

        public Vector3 WorldToScreenPoint(Vector3 point)
        {
            Vector3 c = transform.position;
            return new Vector3((point.x - c.x) / UnitsPerPixel + Screen.width / 2f, (point.z - c.z) / UnitsPerPixel + Screen.height / 2f, c.y - point.y);
        }

        public Ray ScreenPointToRay(Vector3 point)
        {
            return new Ray(ScreenToWorldPoint(new Vector3(point.x, point.y, 0f)), Vector3.down);
        }
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    /// <summary>An axis-aligned box: size times localScale around the position plus center.</summary>
    public class BoxCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public Vector3 size = Vector3.one;
    }

    public static class Physics
    {
        /// <summary>The nearest box collider of the active scene along the ray.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit();
            float best = float.MaxValue;
            foreach (GameObject go in Engine.objects.ToArray())
            {
                if (!Object.Alive(go) || !go.activeInHierarchy) continue;
                foreach (BoxCollider box in go.GetComponents<BoxCollider>())
                {
                    if (!box.enabled) continue;
                    Vector3 scale = go.transform.localScale;
                    Vector3 mid = go.transform.position + new Vector3(box.center.x * scale.x, box.center.y * scale.y, box.center.z * scale.z);
                    var half = new Vector3(Math.Abs(box.size.x * scale.x) / 2f, Math.Abs(box.size.y * scale.y) / 2f, Math.Abs(box.size.z * scale.z) / 2f);
                    float distance;
                    if (Hits(ray, mid - half, mid + half, out distance) && distance < best)
                    {
                        best = distance;
                        hitInfo.collider = box;
                        hitInfo.distance = distance;
                        hitInfo.point = ray.origin + ray.direction * distance;
                    }
                }
            }
            return hitInfo.collider != null;
        }

        static bool Hits(Ray ray, Vector3 min, Vector3 max, out float distance)
        {
            float near = 0f, far = float.MaxValue;
            float[] o = { ray.origin.x, ray.origin.y, ray.origin.z };
            float[] d = { ray.direction.x, ray.direction.y, ray.direction.z };
            float[] lo = { min.x, min.y, min.z };
            float[] hi = { max.x, max.y, max.z };
            distance = 0f;
            for (int i = 0; i < 3; i++)
            {
                if (d[i] == 0f)
                {
                    if (o[i] < lo[i] || o[i] > hi[i]) return false;
                    continue;
                }
                float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
                if (near > far) return false;
            }
            // A ray starting inside a box hits it at distance 0 here, whereas Unity's Raycast does
            // not report colliders that contain the ray's origin.
            distance = near;
            return true;
        }
    }

    /// <summary>
    /// Prefabs the host registers by path; any other path gives a blank placeholder object of
    /// that name (missing art). Assets are not in the scene.
    /// </summary>
    public static class Resources
    {
        static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
        static readonly List<string> registered = new List<string>();

        public static void Register(string path, GameObject prefab)
        {
            Engine.MakeAsset(prefab);
            assets[path] = prefab;
            registered.Add(path);
        }

        /// <summary>
        /// The type argument is ignored, so the asset at a path comes back whatever its type, where
        /// Unity returns only an asset of the requested type, or null.
        /// </summary>
        public static Object Load(string path, Type systemTypeInstance)
        {
            if (!assets.TryGetValue(path, out Object asset))
            {
                var blank = new GameObject(path.Substring(path.LastIndexOf('/') + 1));
                Engine.MakeAsset(blank);
                assets[path] = asset = blank;
            }
            return asset;
        }

        public static T[] LoadAll<T>(string path) where T : Object
        {
            var found = new List<T>();
            foreach (string key in registered)
                if (key.StartsWith(path + "/") && assets[key] is T match) found.Add(match);
            return found.ToArray();
        }
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }
        public static string loadedLevelName { get; internal set; } = "";
        public static string version { get; } = "1.0";
        /// <summary>
        /// Always unreachable here, whatever the machine's connection; Unity reports the device's
        /// state.
        /// </summary>
        public static NetworkReachability internetReachability { get { return NetworkReachability.NotReachable; } }
        public static int targetFrameRate = -1;

        /// <summary>Set by the host (or a test); PlayerPrefs keeps its file here.</summary>
        public static string persistentDataPath = Path.Combine(Path.GetTempPath(), "game-data");

        /// <summary>The scene loads at the end of the frame.</summary>
        public static void LoadLevel(int index) { Engine.pendingLevel = index; }

        public static void OpenURL(string url) { Engine.Write("url: " + url); }

        public static void Quit()
        {
            Engine.Write("quit");
            Engine.quitRequested = true;
        }
    }

    /// <summary>Saved strings, kept in playerprefs.json under Application.persistentDataPath.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, string> values;
        static string loadedFrom;

        static Dictionary<string, string> Values
        {
            get
            {
                // Pointing persistentDataPath elsewhere reloads from that folder and drops values
                // not yet saved; in Unity the path is read-only.
                if (values == null || loadedFrom != FilePath)
                {
                    loadedFrom = FilePath;
                    values = File.Exists(FilePath)
                        ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath))
                        : new Dictionary<string, string>();
                }
                return values;
            }
        }

        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "playerprefs.json"); } }

        public static void SetString(string key, string value) { Values[key] = value; }

        public static string GetString(string key) { return Values.TryGetValue(key, out string value) ? value : ""; }

        public static bool HasKey(string key) { return Values.ContainsKey(key); }

        public static void Save()
        {
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllText(FilePath, JsonSerializer.Serialize(Values));
        }
    }

    public static class Screen
    {
        /// <summary>
        /// A fixed 1920 by 1080 screen that changes only if assigned, where Unity reports the
        /// display's size.
        /// </summary>
        public static int width = 1920;
        public static int height = 1080;
        public static int sleepTimeout = SleepTimeout.SystemSetting;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public static class QualitySettings
    {
        public static int antiAliasing;
    }

    /// <summary>Device calls are only recorded.</summary>
    public static class Handheld
    {
        public static int activityIndicatorStarts;

        /// <summary>
        /// Only counted; Unity shows a spinner on a mobile device.
        /// </summary>
        public static void StartActivityIndicator() { activityIndicatorStarts++; }

        public static void Vibrate() { Engine.Write("vibrate"); }
    }

    public static class Debug
    {
        public static void Log(object message) { Engine.Write(Convert.ToString(message)); }

        public static void LogError(object message) { Engine.Write("error: " + message); }
    }
}
