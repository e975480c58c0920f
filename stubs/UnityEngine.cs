// Stand-in for the Unity engine's scripting API (UnityEngine), which no registry serves: only the
// members that the game's scripts call, plus the few that the host's part (example/) needs to
// build a scene. Written from those callers; it draws nothing and plays no sound.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        string objectName = "";

        public virtual string name { get => objectName; set => objectName = value; }

        public override string ToString() => name;
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public string tag = "Untagged";

        /// <summary>Makes the object in the scene; a type that is a Transform, such as RectTransform, becomes its transform.</summary>
        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            AddComponent(components.FirstOrDefault(typeof(Transform).IsAssignableFrom) ?? typeof(Transform));
            foreach (var type in components.Where(t => !typeof(Transform).IsAssignableFrom(t))) AddComponent(type);
            Engine.objects.Add(this);
        }

        public Transform transform => (Transform)components[0];

        public GameObject gameObject => this;

        public bool activeSelf { get; private set; } = true;

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public bool active => activeInHierarchy;

        /// <summary>
        /// This only sets the flag. Unity's SetActive also calls OnEnable or OnDisable on the
        /// object's scripts, which this stub never does.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        void AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
        }

        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

        public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);

        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

        /// <summary>This object's components of the type, then its children's, depth first.</summary>
        public Component[] GetComponentsInChildren(Type type) =>
            components.Where(type.IsInstanceOfType).Concat(transform.children.SelectMany(c => c.gameObject.GetComponentsInChildren(type))).ToArray();

        public Rigidbody rigidbody => GetComponent<Rigidbody>();

        public Camera camera => GetComponent<Camera>();

        public Animation animation => GetComponent<Animation>();

        public AudioSource audio => GetComponent<AudioSource>();

        public Renderer renderer => GetComponent<Renderer>();

        public Collider collider => GetComponent<Collider>();

        /// <summary>An active object by name, by "/Root/Child" path, or by "parent/child" path anywhere.</summary>
        public static GameObject Find(string name)
        {
            var path = name.TrimStart('/').Split('/');
            return Engine.objects.FirstOrDefault(o => o.activeInHierarchy && Matches(o.transform, path, path.Length - 1, name.StartsWith("/")));
        }

        static bool Matches(Transform t, string[] path, int i, bool rooted)
        {
            if (t == null || t.name != path[i]) return false;
            return i == 0 ? !rooted || t.parent == null : Matches(t.parent, path, i - 1, rooted);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public Component GetComponent(Type type) => gameObject.GetComponent(type);

        public Component GetComponent(string type) => gameObject.GetComponent(type);

        public Rigidbody rigidbody => gameObject.rigidbody;

        public Camera camera => gameObject.camera;

        public Animation animation => gameObject.animation;

        public AudioSource audio => gameObject.audio;

        public Renderer renderer => gameObject.renderer;

        public Collider collider => gameObject.collider;
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// This is a plain field here. In Unity, enabled is a property whose change calls the
        /// script's OnEnable or OnDisable.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>
        /// This returns nothing, where Unity's StartCoroutine_Auto returns a Coroutine.
        /// </summary>
        public void StartCoroutine_Auto(System.Collections.IEnumerator routine) => Engine.StartCoroutine(routine);
    }

    public class Transform : Component
    {
        Transform parentTransform;

        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition;

        public Quaternion localRotation = Quaternion.identity;

        /// <summary>Setting it keeps the local position and rotation.</summary>
        public Transform parent
        {
            get => parentTransform;
            // Unlike Unity's parent setter, which keeps the world position and rotation and
            // recomputes the local ones, this one leaves the local values as they are, so the
            // world position moves with the new parent.
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
            set => localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position);
        }

        public Quaternion rotation
        {
            get => parent == null ? localRotation : parent.rotation * localRotation;
            set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
        }

        public void Rotate(float x, float y, float z) => localRotation = localRotation * Quaternion.Euler(x, y, z);

        public Vector3 InverseTransformPoint(float x, float y, float z) => Quaternion.Inverse(rotation) * (new Vector3(x, y, z) - position);
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition;

        public Vector2 sizeDelta;
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;

        public float drag;

        public Vector3 centerOfMass;

        /// <summary>A force on a body of mass 1 over this frame.</summary>
        public void AddForce(Vector3 force) => velocity = velocity + force * Time.deltaTime;
    }

    /// <summary>A box of this size around its object, not turned with it.</summary>
    public class Collider : Component
    {
        public bool enabled = true;

        public bool isTrigger;

        public Vector3 size = new Vector3(1, 1, 1);

        float Low(int axis) => transform.position[axis] - size[axis] / 2;

        float High(int axis) => transform.position[axis] + size[axis] / 2;

        internal bool Overlaps(Collider other) =>
            Enumerable.Range(0, 3).All(i => Low(i) <= other.High(i) && other.Low(i) <= High(i));

        /// <summary>The distance along the ray to the box, if the ray meets it.</summary>
        internal bool Hit(Ray ray, out float distance)
        {
            float near = 0, far = float.MaxValue;
            for (int i = 0; i < 3; i++)
            {
                float from = ray.origin[i], along = ray.direction[i];
                if (along == 0)
                {
                    if (from < Low(i) || from > High(i)) far = -1;
                    continue;
                }
                float a = (Low(i) - from) / along, b = (High(i) - from) / along;
                near = Math.Max(near, Math.Min(a, b));
                far = Math.Min(far, Math.Max(a, b));
            }
            distance = near;
            return near <= far;
        }
    }

    public class WheelCollider : Collider
    {
        public float radius = 0.4f;

        /// <summary>Set by the physics step from the body's speed.</summary>
        public float rpm { get; internal set; }

        public float motorTorque;

        public float brakeTorque;

        public float steerAngle;
    }

    public class Camera : Behaviour
    {
        /// <summary>
        /// This is a fixed value. Unity derives a camera's aspect from its screen or viewport size.
        /// </summary>
        public float aspect = 4f / 3f;

        public float far = 1000f;

        /// <summary>The camera of the first active object tagged MainCamera.</summary>
        public static Camera main => Engine.objects.Where(o => o.activeInHierarchy && o.tag == "MainCamera").Select(o => o.camera).FirstOrDefault(c => c != null);

        /// <summary>Screen units are taken as world units: the ray starts at the point on the camera's plane.</summary>
        public Ray ScreenPointToRay(Vector3 point) =>
            new Ray(transform.position + transform.rotation * new Vector3(point.x, point.y, 0), transform.rotation * Vector3.forward);
    }

    public class Animation : Behaviour
    {
        /// <summary>The clip's length in seconds.</summary>
        public float length = 1f;

        double playedAt = double.NegativeInfinity;

        public void Play() => playedAt = Engine.time;

        public bool isPlaying => Engine.time < playedAt + length;
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        /// <summary>
        /// isPlaying stays true until Stop. In Unity it also turns false once the clip ends, and
        /// Play with no clip plays nothing.
        /// </summary>
        public void Play() => isPlaying = true;

        public void Stop() => isPlaying = false;
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class Material : Object
    {
        public Color color = new Color(1, 1, 1, 1);
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public static Color green => new Color(0, 1, 0, 1);

        public override string ToString() => FormattableString.Invariant($"RGBA({r}, {g}, {b}, {a})");
    }

    public class Texture : Object
    {
    }

    public class Canvas : Behaviour
    {
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position;

        public TouchPhase phase;
    }

    public static class Input
    {
        /// <summary>Set by the host each frame.</summary>
        public static Touch[] touches = new Touch[0];
    }

    public struct Ray
    {
        public Vector3 origin, direction;

        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
    }

    public struct RaycastHit
    {
        public Collider collider;

        public float distance;
    }

    public static class Physics
    {
        /// <summary>The nearest enabled collider of an active object that the ray meets within the distance.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
        {
            hitInfo = new RaycastHit { distance = distance };
            foreach (var collider in Engine.Active<Collider>())
            {
                if (collider.enabled && collider.Hit(ray, out float d) && d <= hitInfo.distance)
                {
                    hitInfo.collider = collider;
                    hitInfo.distance = d;
                }
            }
            return hitInfo.collider != null;
        }
    }

    public static class Application
    {
        /// <summary>The level last asked for; the host loads it while isLoadingLevel is set.</summary>
        public static int loadedLevel;

        public static bool isLoadingLevel;

        public static bool quitRequested;

        public static void LoadLevel(int index)
        {
            loadedLevel = index;
            isLoadingLevel = true;
        }

        public static void Quit() => quitRequested = true;
    }

    /// <summary>Kept in memory for the run.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static void SetInt(string key, int value) => ints[key] = value;

        public static bool HasKey(string key) => ints.ContainsKey(key);

        public static int GetInt(string key) => ints.TryGetValue(key, out int value) ? value : 0;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
    }

    public static class Time
    {
        /// <summary>The length of the frame being run.</summary>
        public static float deltaTime { get; internal set; }
    }

    public static class Mathf
    {
        public static float Abs(float f) => Math.Abs(f);
    }

    public static class Random
    {
        static readonly System.Random source = new System.Random();

        public static Vector3 insideUnitSphere
        {
            get
            {
                Vector3 v;
                do v = new Vector3(Next(), Next(), Next());
                while (v.magnitude > 1);
                return v;
            }
        }

        static float Next() => (float)(source.NextDouble() * 2 - 1);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class WaitForEndOfFrame
    {
    }
}
