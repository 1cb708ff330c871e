// Stand-in for the game engine's loop and its services (Time, Screen, Input, Application, Physics,
// GUI, Gizmos): only what the game's scripts call, plus the small loop that a host drives. The host
// registers scene builders by name, loads a scene, feeds touches and tilt, and steps frames.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>
        /// Each Step advances the clock by this fixed sixtieth of a second times timeScale, whereas
        /// Unity's deltaTime follows the real frame time.
        /// </summary>
        public const float frameTime = 1 / 60f;
        public static TextWriter output = Console.Out;
        // What the GUI drew, the gizmos and the addresses opened in the last frame.
        public static readonly List<string> drawn = new List<string>();
        public static readonly List<string> gizmos = new List<string>();
        public static readonly List<string> opened = new List<string>();
        internal static int scene;
        internal static double clock;
        internal static readonly List<GameObject> all = new List<GameObject>();
        internal static readonly HashSet<GameObject> destroyed = new HashSet<GameObject>();
        internal static string pendingLoad;
        static bool building;
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static HashSet<(Collider, Collider)> overlaps = new HashSet<(Collider, Collider)>();
        static readonly SortedDictionary<int, Touch> fingers = new SortedDictionary<int, Touch>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        public static void Scene(string name, Action build) => builders[name] = build;

        // A prefab stays out of the scene: no calls, no triggers, not found.
        public static void KeepOut(GameObject prefab) => prefab.prefab = true;

        public static IEnumerable<GameObject> Objects => all.Where(g => g.live);

        public static void Reset()
        {
            clock = 0;
            Time.timeScale = 1;
            fingers.Clear();
            GUI.began.Clear();
            pendingLoad = null;
            opened.Clear();
        }

        public static void SetScreen(int width, int height)
        {
            Screen.width = width;
            Screen.height = height;
        }

        public static void Tilt(float y) => Input.acceleration = new Vector3(0, y, 0);

        public static void Down(int finger, float x, float y) =>
            fingers[finger] = new Touch { fingerId = finger, position = new Vector2(x, y), phase = TouchPhase.Began };

        public static void Move(int finger, float x, float y)
        {
            if (!fingers.TryGetValue(finger, out var t)) return;
            t.position = new Vector2(x, y);
            if (t.phase != TouchPhase.Began) t.phase = TouchPhase.Moved;
            fingers[finger] = t;
        }

        public static void Up(int finger)
        {
            if (!fingers.TryGetValue(finger, out var t)) return;
            t.phase = TouchPhase.Ended;
            fingers[finger] = t;
        }

        public static void Load(string name)
        {
            if (!builders.TryGetValue(name, out var build))
            {
                output.WriteLine("unknown scene: " + name);
                return;
            }
            output.WriteLine("load " + name);
            scene++;
            all.Clear();
            destroyed.Clear();
            overlaps.Clear();
            Application.loadedLevelName = name;
            building = true;
            build();
            building = false;
            foreach (var g in all.ToArray()) Wake(g);
        }

        // Awake for the scripts of an object that is in the scene and active, and of its children.
        internal static void Wake(GameObject g)
        {
            if (building || !g.live) return;
            foreach (var s in g.components.OfType<MonoBehaviour>().ToArray())
            {
                if (s.awoken) continue;
                s.awoken = true;
                Call(s, "Awake");
            }
            foreach (Transform child in g.transform) Wake(child.gameObject);
        }

        public static void Step()
        {
            Time.deltaTime = frameTime * Time.timeScale;
            clock += Time.deltaTime;
            Input.touches = fingers.Values.ToArray();
            var scripts = Scripts();
            foreach (var s in scripts)
            {
                if (s.started || !s.gameObject.live) continue;
                s.started = true;
                Call(s, "Start");
            }
            // FixedUpdate runs once per Step, and not at all while timeScale is 0; Unity instead
            // runs it on its own fixed timestep, zero or several times per frame.
            if (Time.timeScale != 0) Each(scripts, "FixedUpdate");
            Triggers();
            Each(scripts, "Update");
            foreach (var s in scripts)
                foreach (var i in s.invokes.ToArray())
                {
                    if (clock < i.due - 1e-6 || !Running(s)) continue;
                    i.due += i.rate;
                    Call(s, i.method);
                }
            drawn.Clear();
            GUI.taken.Clear();
            Each(scripts, "OnGUI");
            gizmos.Clear();
            Each(scripts, "OnDrawGizmos");
            foreach (var g in destroyed) Remove(g);
            destroyed.Clear();
            all.RemoveAll(g => g.gone);
            foreach (var t in Input.touches)
            {
                if (t.phase == TouchPhase.Ended)
                {
                    fingers.Remove(t.fingerId);
                    GUI.began.Remove(t.fingerId);
                }
                else fingers[t.fingerId] = new Touch { fingerId = t.fingerId, position = t.position, phase = TouchPhase.Stationary };
            }
            if (pendingLoad != null)
            {
                var name = pendingLoad;
                pendingLoad = null;
                Load(name);
            }
        }

        static MonoBehaviour[] Scripts() =>
            Objects.SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(s => s.awoken).ToArray();

        static bool Running(MonoBehaviour s) => s.started && s.gameObject.live;

        static void Each(MonoBehaviour[] scripts, string method)
        {
            foreach (var s in scripts)
                if (Running(s)) Call(s, method);
        }

        static void Remove(GameObject g)
        {
            g.gone = true;
            g.transform.parentTransform?.children.Remove(g.transform);
            foreach (Transform child in g.transform) Remove(child.gameObject);
        }

        static void Triggers()
        {
            var colliders = Colliders().ToArray();
            var boxes = colliders.Select(c => c.Box()).ToArray();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Length; i++)
                for (int j = i + 1; j < colliders.Length; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    // A pair is tested when either collider is a trigger and the two lie under
                    // different root objects; no Rigidbody is needed here, whereas Unity sends
                    // trigger messages only when one of the pair has one.
                    if (a.gameObject.Root == b.gameObject.Root || !(a.isTrigger || b.isTrigger)) continue;
                    if (Collider.Overlap(boxes[i], boxes[j])) now.Add((a, b));
                }
            var before = overlaps;
            overlaps = now;
            // Only enter and exit messages are sent; Unity also sends OnTriggerStay on each frame
            // that a pair stays overlapping.
            foreach (var (a, b) in now.Where(p => !before.Contains(p)))
            {
                Send(a.gameObject, "OnTriggerEnter", b);
                Send(b.gameObject, "OnTriggerEnter", a);
            }
            foreach (var (a, b) in before.Where(p => !now.Contains(p)))
            {
                Send(a.gameObject, "OnTriggerExit", b);
                Send(b.gameObject, "OnTriggerExit", a);
            }
        }

        static IEnumerable<Collider> Colliders() => Objects.SelectMany(g => g.components.OfType<Collider>());

        static void Send(GameObject g, string method, Collider other)
        {
            if (!g.live) return;
            foreach (var s in g.components.OfType<MonoBehaviour>().Where(s => s.awoken).ToArray())
                Call(s, method, other);
        }

        // Calls a script's method by name, public or not, with the argument if it takes one. A
        // failing script is reported and the frame goes on, as in the engine. Each type's lookup
        // is made once.
        static void Call(MonoBehaviour s, string method, object arg = null)
        {
            var key = (s.GetType(), method);
            if (!methods.TryGetValue(key, out var m))
                methods[key] = m = key.Item1.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .FirstOrDefault(x => x.Name == method && x.GetParameters().Length <= 1);
            if (m == null) return;
            try
            {
                m.Invoke(s, m.GetParameters().Length == 0 ? null : new[] { arg });
            }
            catch (TargetInvocationException e)
            {
                output.WriteLine($"error in {s.GetType().Name}.{method}: {e.InnerException?.Message}");
            }
        }

        internal static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance)
        {
            hit = default;
            var d = direction.normalized;
            bool found = false;
            foreach (var c in Colliders())
            {
                var near = c.Hit(origin, d);
                if (near == null || near > maxDistance) continue;
                maxDistance = near.Value;
                hit = new RaycastHit { collider = c, distance = near.Value };
                found = true;
            }
            return found;
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime { get; internal set; }
        public static float time => (float)Engine.clock;
    }

    public static class Screen
    {
        /// <summary>
        /// The screen is 800 x 480 until the host sets it with SetScreen; Unity reports the real
        /// display size.
        /// </summary>
        public static int width { get; internal set; } = 800;
        public static int height { get; internal set; } = 480;
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    // Positions in pixels from the bottom-left of the screen.
    public struct Touch
    {
        public int fingerId;
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        /// <summary>
        /// Touches come only from the host's Down, Move and Up calls, taken as a snapshot at the
        /// start of each Step.
        /// </summary>
        public static Touch[] touches { get; internal set; } = new Touch[0];
        public static int touchCount => touches.Length;
        public static Touch GetTouch(int index) => touches[index];
        public static Vector3 acceleration { get; internal set; }
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; } = "";
        // The working folder unless a test sets it.
        public static string persistentDataPath { get; set; } = ".";

        // The scene changes at the end of the frame.
        public static void LoadLevel(string name) => Engine.pendingLoad = name;

        public static void OpenURL(string url)
        {
            Engine.opened.Add(url);
            Engine.output.WriteLine("open " + url);
        }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public float distance;
    }

    public static class Physics
    {
        // The nearest collider box along the ray, skipping boxes that hold the ray's origin.
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance) =>
            Engine.Raycast(ray.origin, ray.direction, out hit, maxDistance);
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance = float.PositiveInfinity) =>
            Engine.Raycast(origin, direction, out hit, maxDistance);
    }

    // Records what it draws in the frame. A button answers a touch that ends inside it, in GUI
    // coordinates (y from the top), if the touch began on that same button; the first such button
    // takes the touch.
    public static class GUI
    {
        public static GUISkin skin;
        internal static readonly HashSet<int> taken = new HashSet<int>();
        // The button that each finger went down on.
        internal static readonly Dictionary<int, string> began = new Dictionary<int, string>();

        public static void Box(Rect position, string text)
        {
            // Nothing is drawn; the box's text is recorded only when it is not empty.
            if (text.Length > 0) Engine.drawn.Add(text);
        }

        public static void Label(Rect position, string text) => Engine.drawn.Add(text);

        public static bool Button(Rect position, string text) => Pressed(position, text);
        public static bool Button(Rect position, Texture image) => Pressed(position, "[" + image?.name + "]");

        public static void DrawTexture(Rect position, Texture image) => Engine.drawn.Add("[" + image?.name + "]");
        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect) =>
            DrawTexture(position, image);

        static bool Pressed(Rect position, string what)
        {
            Engine.drawn.Add("button " + what);
            foreach (var t in Input.touches)
            {
                if (!position.Contains(new Vector2(t.position.x, Screen.height - t.position.y))) continue;
                if (t.phase == TouchPhase.Began) began.TryAdd(t.fingerId, what);
                if (t.phase != TouchPhase.Ended || taken.Contains(t.fingerId)) continue;
                if (!began.TryGetValue(t.fingerId, out var on) || on != what) continue;
                taken.Add(t.fingerId);
                return true;
            }
            return false;
        }
    }

    public static class GUIUtility
    {
        // Turns what is drawn after it; nothing is rendered here, so nothing is recorded.
        public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
        {
        }
    }

    public static class Gizmos
    {
        public static Color color;
        /// <summary>
        /// Gizmos.color is ignored; shapes are recorded as text for Show instead of being drawn in
        /// the editor view.
        /// </summary>
        public static void DrawSphere(Vector3 center, float radius) => Engine.gizmos.Add($"sphere {center} radius {radius}");
        public static void DrawLine(Vector3 from, Vector3 to) => Engine.gizmos.Add($"line {from} {to}");
    }
}
