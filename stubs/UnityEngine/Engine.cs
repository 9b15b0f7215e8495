// Stand-in for the Unity engine (not Unity itself): the scene, the frame loop and the host API that
// example/ and the tests use to load a scene, step frames, tap, shake, go offline, quit, and read
// the screen and the events.
//
// A frame is 0.02 s: Start for scripts not yet started, FixedUpdate, the physics step, Update,
// coroutines, OnGUI, on the active objects' enabled scripts. Awake when an object is created or first
// switched on, and Start at once for the objects of a scene just loaded. The scripts' message methods
// are called by name, as Unity does. A level asked for with Application.LoadLevel replaces the scene
// at the end of the frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameTime = 0.02f;

        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();

        static readonly List<GameObject> scene = new List<GameObject>();

        static readonly List<Coroutine> coroutines = new List<Coroutine>();

        static readonly List<string> events = new List<string>();

        static readonly List<string> screen = new List<string>();

        static List<string> drawing = new List<string>();

        static string requestedLevel;

        static long frames;

        public static string Level { get; private set; }

        // Makes a scene loadable by name; build creates its objects with Add.
        public static void Register(string name, Action build)
        {
            scenes[name] = build;
        }

        // Starts the program afresh at a scene: time 0, the PlayerPrefs read from their file.
        public static void Boot(string level, int width = 640, int height = 960)
        {
            Screen.width = width;
            Screen.height = height;
            Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            AudioListener.volume = 1;
            frames = 0;
            Time.time = 0;
            events.Clear();
            screen.Clear();
            PlayerPrefs.Load();
            Load(level);
        }

        // Puts an object into the scene being built (its scripts wake when the build is done).
        public static GameObject Add(GameObject go)
        {
            scene.Add(go);
            return go;
        }

        public static void Wait(float seconds)
        {
            long count = (long)Math.Round(seconds / FrameTime);
            for (long i = 0; i < count; i++)
            {
                Frame();
            }
        }

        // One frame with a touch and a click at (x, y), GUI coordinates with the origin top-left.
        public static void Tap(float x, float y)
        {
            Input.current = new[] { new Touch { phase = TouchPhase.Began, position = new Vector2(x, Screen.height - y) } };
            GUI.click = new Vector2(x, y);
            Frame();
        }

        // One finger put down at (x1, y1) and moved to (x2, y2), GUI coordinates: a frame with the touch
        // Began, one with it Moved (its delta in touch coordinates, y up), one with it Ended at rest. No click.
        public static void Drag(float x1, float y1, float x2, float y2)
        {
            Vector2 end = new Vector2(x2, Screen.height - y2);
            Input.current = new[] { new Touch { phase = TouchPhase.Began, position = new Vector2(x1, Screen.height - y1) } };
            Frame();
            Input.current = new[] { new Touch { phase = TouchPhase.Moved, position = end, deltaPosition = new Vector2(x2 - x1, y1 - y2), deltaTime = FrameTime } };
            Frame();
            Input.current = new[] { new Touch { phase = TouchPhase.Ended, position = end } };
            Frame();
        }

        // One frame in which the device is shaken.
        public static void Shake()
        {
            Input.acceleration = new Vector3(0, -4, 0);
            Frame();
        }

        public static void SetOnline(bool online)
        {
            Application.internetReachability = online ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
        }

        // OnApplicationQuit to every script, then the PlayerPrefs are written.
        public static void Quit()
        {
            foreach (GameObject go in scene.ToArray())
            {
                foreach (MonoBehaviour script in Scripts(go))
                {
                    Call(script, "OnApplicationQuit", null);
                }
            }
            PlayerPrefs.Save();
        }

        // What the last frame showed: drawings and the popups that are on, one a line.
        public static IList<string> Shown { get { return screen.AsReadOnly(); } }

        // Sounds, links opened, vibrations, scene loads and prints since the last call.
        public static List<string> TakeEvents()
        {
            List<string> taken = new List<string>(events);
            events.Clear();
            return taken;
        }

        public static T Find<T>() where T : Component
        {
            foreach (GameObject go in scene)
            {
                T found = go.GetComponent<T>();
                if (found != null && !go.destroyed)
                {
                    return found;
                }
            }
            return null;
        }

        internal static void Log(string line)
        {
            events.Add(line);
        }

        internal static void Draw(string kind, string text, Rect rect)
        {
            drawing.Add(kind + " " + text + " @ " + rect);
        }

        internal static IEnumerable<GameObject> Objects()
        {
            foreach (GameObject go in scene)
            {
                if (go.activeSelf && !go.destroyed)
                {
                    yield return go;
                }
            }
        }

        static void Frame()
        {
            frames++;
            Time.time = (float)(frames * (double)FrameTime);
            drawing = new List<string>();
            GUI.Reset();
            StartAll();
            SendAll("FixedUpdate");
            Physics.Step();
            StartAll();
            SendAll("Update");
            RunCoroutines();
            SendAll("OnGUI");
            screen.Clear();
            screen.AddRange(drawing);
            foreach (GameObject go in Objects())
            {
                GUITexture popup = go.GetComponent<GUITexture>();
                if (popup != null)
                {
                    screen.Add("popup " + go.name + " " + (popup.texture == null ? "(none)" : popup.texture.name));
                }
            }
            Input.current = new Touch[0];
            Input.acceleration = Vector3.zero;
            GUI.click = null;
            if (requestedLevel != null)
            {
                Load(requestedLevel);
            }
        }

        internal static void RequestLevel(string name)
        {
            requestedLevel = name;
        }

        static void Load(string level)
        {
            requestedLevel = null;
            foreach (GameObject go in scene)
            {
                go.destroyed = true;
            }
            scene.Clear();
            coroutines.Clear();
            Level = level;
            Log("scene " + level);
            scenes[level]();
            foreach (GameObject go in scene.ToArray())
            {
                if (go.activeSelf)
                {
                    Awaken(go);
                }
            }
            StartAll();
        }

        internal static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject clone = new GameObject(original.name + "(Clone)");
            clone.tag = original.tag;
            clone.layer = original.layer;
            clone.activeSelf = original.activeSelf;
            clone.components.Clear();
            foreach (Component component in original.components)
            {
                clone.components.Add(component.CopyFor(clone));
            }
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            clone.transform.parent = null;
            scene.Add(clone);
            if (clone.activeSelf)
            {
                Awaken(clone);
            }
            return clone;
        }

        // Takes the object and its children out of the scene.
        internal static void Destroy(GameObject go)
        {
            if (go.destroyed)
            {
                return;
            }
            go.destroyed = true;
            scene.Remove(go);
            foreach (GameObject child in scene.ToArray())
            {
                if (child.transform.parent == go.transform)
                {
                    Destroy(child);
                }
            }
        }

        internal static void Awaken(GameObject go)
        {
            if (!scene.Contains(go))
            {
                return;
            }
            foreach (MonoBehaviour script in Scripts(go))
            {
                if (!script.awoken)
                {
                    script.awoken = true;
                    Call(script, "Awake", null);
                }
            }
        }

        static void StartAll()
        {
            foreach (GameObject go in new List<GameObject>(Objects()))
            {
                foreach (MonoBehaviour script in Scripts(go))
                {
                    if (script.enabled && !script.started && !go.destroyed && go.activeSelf)
                    {
                        script.started = true;
                        Call(script, "Start", null);
                    }
                }
            }
        }

        static void SendAll(string message)
        {
            foreach (GameObject go in new List<GameObject>(Objects()))
            {
                Send(go, message, null);
            }
        }

        // The message to the object's enabled scripts, while it is on and in the scene.
        internal static void Send(GameObject go, string message, object argument)
        {
            foreach (MonoBehaviour script in Scripts(go))
            {
                if (script.enabled && go.activeSelf && !go.destroyed)
                {
                    Call(script, message, argument);
                }
            }
        }

        static IEnumerable<MonoBehaviour> Scripts(GameObject go)
        {
            List<MonoBehaviour> scripts = new List<MonoBehaviour>();
            foreach (Component component in go.components)
            {
                if (component is MonoBehaviour)
                {
                    scripts.Add((MonoBehaviour)component);
                }
            }
            return scripts;
        }

        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

        static void Call(MonoBehaviour script, string message, object argument)
        {
            Type type = script.GetType();
            string key = type.FullName + "." + message;
            MethodInfo method;
            if (!methods.TryGetValue(key, out method))
            {
                method = type.GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                methods[key] = method;
            }
            if (method == null)
            {
                return;
            }
            try
            {
                method.Invoke(script, method.GetParameters().Length == 0 ? null : new[] { argument });
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine(owner, routine);
            Advance(coroutine);
            if (!coroutine.done)
            {
                coroutines.Add(coroutine);
            }
            return coroutine;
        }

        // Runs the coroutine to its next yield.
        static void Advance(Coroutine coroutine)
        {
            if (!coroutine.routine.MoveNext())
            {
                coroutine.done = true;
                return;
            }
            object yielded = coroutine.routine.Current;
            coroutine.waitingFor = yielded as Coroutine;
            WaitForSeconds wait = yielded as WaitForSeconds;
            coroutine.resumeAt = wait == null ? Time.time : Time.time + wait.seconds;
            coroutine.yieldedIn = frames;
        }

        static void RunCoroutines()
        {
            foreach (Coroutine coroutine in coroutines.ToArray())
            {
                if (coroutine.owner.gameObject.destroyed)
                {
                    coroutine.done = true;
                }
                else if (frames > coroutine.yieldedIn && Time.time >= coroutine.resumeAt && (coroutine.waitingFor == null || coroutine.waitingFor.done))
                {
                    Advance(coroutine);
                }
            }
            coroutines.RemoveAll(c => c.done);
        }
    }
}
