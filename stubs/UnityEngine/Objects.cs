// Stand-in for the game engine's objects and components: GameObject, Transform (a parent/child
// hierarchy with local and world position, rotation and scale), MonoBehaviour (scripts, invoke
// timers), Camera, Collider, AudioSource, GUIText and the art placeholders. Only what the game's
// scripts call, plus what a host needs to build scenes in code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        // The scripts only destroy game objects; they leave the scene at the end of the frame.
        public static void Destroy(Object obj) => Engine.destroyed.Add((GameObject)obj);

        // A copy of the object and its children, named NAME(Clone), in the scene; each script is a
        // new instance with the original's public fields copied.
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var copy = Copy((GameObject)original, null);
            copy.name = original.name + "(Clone)";
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            Engine.Wake(copy);
            return copy;
        }

        static GameObject Copy(GameObject original, Transform parent)
        {
            var copy = new GameObject(original.name) { tag = original.tag, activeSelf = original.activeSelf };
            var t = copy.transform;
            t.parentTransform = parent;
            parent?.children.Add(t);
            t.localPosition = original.transform.localPosition;
            t.localRotation = original.transform.localRotation;
            t.localScale = original.transform.localScale;
            foreach (var c in original.components)
            {
                var n = (Component)Activator.CreateInstance(c.GetType());
                // Unity copies serialized fields, including private ones marked SerializeField,
                // and points references into the copied hierarchy at their clones. Here only
                // public instance fields are copied, as they stand, so a reference to the original
                // or its children still points there.
                foreach (var f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                    f.SetValue(n, f.GetValue(c));
                copy.Attach(n);
            }
            foreach (var child in original.transform.children) Copy(child.gameObject, t);
            return copy;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal bool activeSelf = true;
        internal bool prefab;
        internal bool gone;
        internal int scene;
        internal readonly List<Component> components = new List<Component>();
        public readonly Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            scene = Engine.scene;
            Engine.all.Add(this);
        }

        public bool active
        {
            get => activeSelf;
            set { activeSelf = value; if (value) Engine.Wake(this); }
        }

        internal bool inScene => !gone && scene == Engine.scene && !Root.prefab;
        internal GameObject Root => transform.root.gameObject;
        internal bool activeInHierarchy =>
            activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        internal bool live => inScene && activeInHierarchy;

        internal void Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T();
            Attach(c);
            Engine.Wake(this);
            return c;
        }

        public Component GetComponent(Type type)
        {
            if (type.IsInstanceOfType(transform)) return transform;
            return components.Find(type.IsInstanceOfType);
        }
        public Component GetComponent(string type) => components.Find(c => c.GetType().Name == type);
        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

        /// <summary>
        /// Unity's GetComponentInChildren skips inactive objects by default. This one searches the
        /// object and all its children whatever their active state, and keeps the first match.
        /// </summary>
        public Component GetComponentInChildren(Type type)
        {
            var c = GetComponent(type);
            foreach (Transform child in transform)
                c ??= child.gameObject.GetComponentInChildren(type);
            return c;
        }

        public AudioSource audio => GetComponent<AudioSource>();

        /// <summary>
        /// Unity's Find also accepts a slash-separated path through the hierarchy. Here the whole
        /// name is compared.
        /// </summary>
        public static GameObject Find(string name) => Engine.all.Find(g => g.live && g.name == name);
        /// <summary>
        /// Unity's FindWithTag throws for an undefined tag. Here any tag string is compared, and a
        /// miss gives null.
        /// </summary>
        public static GameObject FindWithTag(string tag) => Engine.all.Find(g => g.live && g.tag == tag);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public AudioSource audio => gameObject.audio;
        public bool active { get => gameObject.active; set => gameObject.active = value; }
    }

    public class Transform : Component, IEnumerable
    {
        internal Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        // Setting the parent keeps the world position and rotation.
        public Transform parent
        {
            get => parentTransform;
            // When Unity sets the parent, it also adjusts localScale to keep the world scale. Here
            // localScale is left unchanged.
            set
            {
                var p = position;
                var r = rotation;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = p;
                rotation = r;
            }
        }

        public Transform root => parentTransform == null ? this : parentTransform.root;

        public Vector3 TransformPoint(Vector3 p)
        {
            var v = localRotation * Vector3.Scale(localScale, p) + localPosition;
            return parentTransform == null ? v : parentTransform.TransformPoint(v);
        }

        public Vector3 InverseTransformPoint(Vector3 p)
        {
            var v = parentTransform == null ? p : parentTransform.InverseTransformPoint(p);
            v = Quaternion.Inverse(localRotation) * (v - localPosition);
            return new Vector3(v.x / localScale.x, v.y / localScale.y, v.z / localScale.z);
        }

        public Vector3 position
        {
            get => parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition);
            set => localPosition = parentTransform == null ? value : parentTransform.InverseTransformPoint(value);
        }

        public Quaternion rotation
        {
            get => parentTransform == null ? localRotation : parentTransform.rotation * localRotation;
            set => localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value;
        }

        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
        public Vector3 localEulerAngles { get => localRotation.eulerAngles; set => localRotation = Quaternion.Euler(value); }

        public Vector3 TransformDirection(Vector3 d) => rotation * d;

        public void Translate(Vector3 t, Space space = Space.Self) =>
            position += space == Space.Self ? TransformDirection(t) : t;
        public void Translate(float x, float y, float z, Space space = Space.Self) => Translate(new Vector3(x, y, z), space);

        public void Rotate(Vector3 euler, Space space = Space.Self)
        {
            if (space == Space.Self) localRotation = localRotation * Quaternion.Euler(euler);
            else rotation = Quaternion.Euler(euler) * rotation;
        }

        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            var q = Quaternion.AngleAxis(angle, axis);
            position = point + q * (position - point);
            rotation = q * rotation;
        }

        public void LookAt(Transform target) => rotation = Quaternion.LookRotation(target.position - position);

        public IEnumerator GetEnumerator() => new List<Transform>(children).GetEnumerator();
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        internal readonly List<Invoke> invokes = new List<Invoke>();

        internal class Invoke
        {
            public string method;
            public double due;
            public float rate;
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate) =>
            invokes.Add(new Invoke { method = methodName, due = Engine.clock + time, rate = repeatRate });

        public static void print(object message) => Engine.output.WriteLine(message);
    }

    public class Camera : Behaviour
    {
        // A perspective camera with a 60 degree vertical field of view and the screen's aspect.
        public Ray ScreenPointToRay(Vector3 p)
        {
            // Unity uses the camera's own field of view, 60 by default, and starts the ray on the
            // near clip plane. Here the angle is fixed and the ray starts at the camera's
            // position.
            float t = Mathf.Tan(30 * Mathf.Deg2Rad), aspect = (float)Screen.width / Screen.height;
            var d = new Vector3((2 * p.x / Screen.width - 1) * t * aspect, (2 * p.y / Screen.height - 1) * t, 1);
            return new Ray(transform.position, transform.rotation * d);
        }
    }

    // A box of one unit, scaled by the object's world scale, centred on it and turned with it.
    public class Collider : Component
    {
        public bool isTrigger;

        // The box's centre and its three half edges, in the world.
        internal (Vector3 centre, Vector3[] edges) Box()
        {
            var centre = transform.TransformPoint(Vector3.zero);
            return (centre, new[] { Vector3.right, Vector3.up, Vector3.forward }
                .Select(e => transform.TransformPoint(e * 0.5f) - centre).ToArray());
        }

        // Two boxes overlap unless an axis parts them: a face normal of either, or the cross of an
        // edge of each.
        internal static bool Overlap((Vector3 centre, Vector3[] edges) a, (Vector3 centre, Vector3[] edges) b)
        {
            var axes = new List<Vector3>();
            foreach (var e in new[] { a.edges, b.edges })
                for (int k = 0; k < 3; k++) axes.Add(Vector3.Cross(e[(k + 1) % 3], e[(k + 2) % 3]));
            foreach (var u in a.edges)
                foreach (var v in b.edges) axes.Add(Vector3.Cross(u, v));
            foreach (var l in axes)
            {
                if (l.magnitude == 0) continue;
                float reach = a.edges.Concat(b.edges).Sum(e => Math.Abs(Dot(e, l)));
                if (Math.Abs(Dot(b.centre - a.centre, l)) >= reach) return false;
            }
            return true;
        }

        // How far along the ray (a unit direction) it enters the box, tested in the box's own
        // frame; null where it misses the box or starts inside it.
        internal float? Hit(Vector3 origin, Vector3 direction)
        {
            var o = transform.InverseTransformPoint(origin);
            var d = transform.InverseTransformPoint(origin + direction) - o;
            float near = 0, far = float.PositiveInfinity;
            bool inside = true;
            for (int k = 0; k < 3; k++)
            {
                float ok = At(o, k), dk = At(d, k);
                inside &= Math.Abs(ok) < 0.5f;
                if (Math.Abs(dk) < 1e-8f)
                {
                    if (Math.Abs(ok) > 0.5f) return null;
                    continue;
                }
                float t1 = (-0.5f - ok) / dk, t2 = (0.5f - ok) / dk;
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
            }
            return inside || near > far ? null : near;
        }

        static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
        static float At(Vector3 v, int k) => k == 0 ? v.x : k == 1 ? v.y : v.z;
    }

    public class AudioSource : Behaviour
    {
        public float pitch = 1;
        /// <summary>
        /// In Unity isPlaying is read-only and stays false when no clip is set. Here it is a plain
        /// field that Play sets and Pause clears, whether or not a clip exists.
        /// </summary>
        public bool isPlaying;
        public void Play() => isPlaying = true;
        public void Pause() => isPlaying = false;
    }

    public class GUIText : Behaviour
    {
        public string text = "";
    }

    // Art is not shipped: a texture is a blank placeholder known by its name.
    public class Texture : Object
    {
        public Texture(string name) { this.name = name; }
    }

    public class GUISkin : Object
    {
    }

    // The platform bridge is not used on this machine; the scripts only declare fields of it.
    public class AndroidJavaClass
    {
    }
}
