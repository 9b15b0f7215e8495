// Stand-in for the Unity engine (not Unity itself): objects, components and the plain parts
// (renderer, animation, sound, popup texture, camera) that the game's scripts call.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        string objectName;

        internal bool destroyed;

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value; }
        }

        public static implicit operator bool(Object o)
        {
            return !ReferenceEquals(o, null) && !o.destroyed;
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // The original is cast to GameObject, so passing a component throws
            // InvalidCastException here, whereas Unity clones that component's object.
            return Engine.Instantiate((GameObject)original, position, rotation);
        }

        public static void Destroy(Object obj)
        {
            // Destruction takes effect at once here, unlike Unity, which puts off the actual
            // destruction until after the current update loop.
            if (obj is GameObject)
            {
                Engine.Destroy((GameObject)obj);
            }
            else if (obj is Component)
            {
                ((Component)obj).gameObject.components.Remove((Component)obj);
                obj.destroyed = true;
            }
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        internal bool activeSelf = true;

        public string tag = "Untagged";

        public int layer;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
        }

        public Transform transform { get { return (Transform)components[0]; } }

        // Obsolete in Unity and used by the scripts: switches the object on or off. An Animation on
        // an object that is switched on plays.
        public bool active
        {
            get { return activeSelf; }
            set
            {
                if (value == activeSelf)
                {
                    return;
                }
                // No OnEnable or OnDisable is sent here, unlike Unity. Switching an object on only
                // wakes scripts not yet awoken and plays its Animation.
                activeSelf = value;
                if (value)
                {
                    Engine.Awaken(this);
                    Animation animation = GetComponent<Animation>();
                    if (animation != null)
                    {
                        animation.Play();
                    }
                }
            }
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component component in components)
            {
                if (component is T)
                {
                    return (T)component;
                }
            }
            return null;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            // No Awake is called on the new script here; Unity calls Awake at once when a script
            // is added to an active object.
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public static GameObject Find(string name)
        {
            foreach (GameObject go in Engine.Objects())
            {
                if (go.name == name)
                {
                    return go;
                }
            }
            return null;
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            // A tag that is not defined gives an empty array in this stub, unlike Unity, which
            // throws.
            List<GameObject> found = new List<GameObject>();
            foreach (GameObject go in Engine.Objects())
            {
                if (go.tag == tag)
                {
                    found.Add(go);
                }
            }
            return found.ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public Transform transform { get { return gameObject.transform; } }

        public string tag { get { return gameObject.tag; } }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        // A copy bound to another object, as Instantiate makes it.
        internal virtual Component CopyFor(GameObject owner)
        {
            Component copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class Transform : Component
    {
        public Vector3 position;

        public Quaternion rotation = Quaternion.identity;

        public Transform parent;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;

        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Engine.StartCoroutine(this, routine);
        }

        public static void print(object message)
        {
            Engine.Log("print " + message);
        }

        internal override Component CopyFor(GameObject owner)
        {
            MonoBehaviour copy = (MonoBehaviour)base.CopyFor(owner);
            copy.awoken = false;
            copy.started = false;
            return copy;
        }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    // Plays for its length in seconds.
    public class Animation : Component
    {
        public float length = 1;

        float playedAt = float.NegativeInfinity;

        public bool isPlaying { get { return Time.time < playedAt + length; } }

        public void Play()
        {
            playedAt = Time.time;
        }
    }

    // Plays for its length in seconds; each Play is recorded as an event with the source's name.
    public class AudioSource : Component
    {
        public float length = 1;

        float playedAt = float.NegativeInfinity;

        public bool isPlaying { get { return Time.time < playedAt + length; } }

        public void Play()
        {
            playedAt = Time.time;
            Engine.Log("sound " + name);
        }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    // A popup: while its object is on, the screen shows its texture.
    public class GUITexture : Component
    {
        public Texture texture;
    }

    // Orthographic, looking straight down at the board (towards -y).
    public class Camera : Component
    {
        public float orthographicSize = 5;

        /// <summary>
        /// Returns the first active object's camera with no tag check, unlike Unity, which looks
        /// for an enabled camera tagged MainCamera.
        /// </summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject go in Engine.Objects())
                {
                    Camera camera = go.GetComponent<Camera>();
                    if (camera != null)
                    {
                        return camera;
                    }
                }
                return null;
            }
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            // Ignores the camera's rotation and always casts straight down; screen y maps to world
            // z. Example with the default 640 by 960 screen and size 5: k is 10/960, so screen x
            // 640 lies 3.33 right of the eye.
            float k = 2 * orthographicSize / Screen.height;
            Vector3 eye = transform.position;
            Vector3 origin = new Vector3(eye.x + (position.x - Screen.width / 2f) * k, eye.y, eye.z + (position.y - Screen.height / 2f) * k);
            return new Ray(origin, new Vector3(0, -1, 0));
        }
    }

    public static class Handheld
    {
        public static void Vibrate()
        {
            Engine.Log("vibrate");
        }
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaCarrierDataNetwork,
        ReachableViaLocalAreaNetwork
    }

    public static class Application
    {
        public static NetworkReachability internetReachability { get; internal set; }

        public static void LoadLevel(string name)
        {
            Engine.RequestLevel(name);
        }

        public static void OpenURL(string url)
        {
            Engine.Log("url " + url);
        }
    }

    public class YieldInstruction
    {
    }

    public class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;

        internal readonly IEnumerator routine;

        internal float resumeAt;

        internal long yieldedIn;

        internal Coroutine waitingFor;

        internal bool done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
        }
    }
}
