// Stand-in for the Unity engine's player loop, time, saved values, scene loading, screen and IMGUI
// (UnityEngine). StandIn itself is not Unity API: it is the entry a host or a test uses to run a frame
// and to reset the stand-in between tests.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class StandIn
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<(MonoBehaviour owner, string method, float at)> invocations = new List<(MonoBehaviour, string, float)>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<AsyncOperation> loads = new List<AsyncOperation>();
        static readonly List<string> clicks = new List<string>();

        // What the last frame's OnGUI drew: labels and buttons, with their text and place.
        public static readonly List<(Rect rect, string text)> Drawn = new List<(Rect, string)>();

        // Runs one frame of the given length: Start, Update, Invoke, coroutines, then OnGUI.
        public static void Frame(float seconds = 1f / 60)
        {
            Time.frameCount++;
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            foreach (AsyncOperation load in loads.ToArray())
                load.Advance();
            foreach (Behaviour behaviour in Behaviours())
                if (!behaviour.started && behaviour.running)
                {
                    behaviour.started = true;
                    behaviour.Send("Start");
                }
            foreach (Behaviour behaviour in Behaviours())
                if (behaviour.running)
                    behaviour.Send("Update");
            foreach (var invocation in invocations.ToArray())
                if (Time.time >= invocation.at)
                {
                    invocations.Remove(invocation);
                    if (invocation.owner)
                        invocation.owner.Send(invocation.method);
                }
            foreach (Coroutine coroutine in coroutines.ToArray())
                if (coroutine.Ready())
                    coroutine.Step();
            Drawn.Clear();
            // OnGUI runs once per frame here, while Unity calls it once per GUI event, with at
            // least a layout and a repaint each frame.
            foreach (Behaviour behaviour in Behaviours())
                if (behaviour.running)
                    behaviour.Send("OnGUI");
            clicks.Clear();
        }

        // The next frame's GUI.Button with this text returns true.
        public static void Click(string buttonText)
        {
            clicks.Add(buttonText);
        }

        public static void Reset()
        {
            objects.Clear();
            invocations.Clear();
            coroutines.Clear();
            loads.Clear();
            clicks.Clear();
            Drawn.Clear();
            Time.timeScale = 1;
            Time.frameCount = 0;
            Time.deltaTime = 0;
            Time.time = 0;
            PlayerPrefs.DeleteAll();
            Application.loadedLevelName = string.Empty;
            Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            Screen.width = 1920;
            Screen.height = 1080;
            EasyStoreKit.Reset();
        }

        // A snapshot: each loop checks that a behaviour is still running when its turn comes.
        static Behaviour[] Behaviours()
        {
            return objects.SelectMany(o => o.components).OfType<Behaviour>().ToArray();
        }

        internal static void Invoke(MonoBehaviour owner, string method, float time)
        {
            invocations.Add((owner, method, Time.time + time));
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine(owner, routine);
            coroutines.Add(coroutine);
            coroutine.Step();
            return coroutine;
        }

        internal static void StopCoroutines(Behaviour owner)
        {
            coroutines.RemoveAll(c => c.owner == owner);
        }

        internal static void Drop(Coroutine coroutine)
        {
            coroutines.Remove(coroutine);
        }

        internal static bool Clicked(string text)
        {
            return clicks.Remove(text);
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static int frameCount { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
    }

    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    // A coroutine resumes the next frame after null, once scaled time has passed for WaitForSeconds,
    // and once an AsyncOperation is done.
    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        readonly IEnumerator routine;
        int frame;
        float resumeAt;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
        }

        internal bool Ready()
        {
            if (routine.Current is AsyncOperation load)
                return load.isDone;
            // A yielded Coroutine counts here as a plain one-frame wait, so the caller resumes on
            // the next frame, while Unity waits until that coroutine has finished.
            return Time.frameCount > frame && Time.time >= resumeAt;
        }

        internal void Step()
        {
            if (!owner || !routine.MoveNext())
            {
                StandIn.Drop(this);
                return;
            }
            frame = Time.frameCount;
            resumeAt = routine.Current is WaitForSeconds wait ? Time.time + wait.seconds : Time.time;
        }
    }

    // A scene load: its progress reaches 1 in two frames, and then the scene counts as loaded.
    public sealed class AsyncOperation : YieldInstruction
    {
        readonly string levelName;

        internal AsyncOperation(string levelName)
        {
            this.levelName = levelName;
        }

        public float progress { get; private set; }

        public bool isDone
        {
            get { return progress >= 1; }
        }

        internal void Advance()
        {
            progress = System.Math.Min(1f, progress + 0.5f);
            if (isDone)
            {
                StandIn.loads.Remove(this);
                Application.loadedLevelName = levelName;
            }
        }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values are kept in memory only and are lost when the process ends, while Unity's
        /// PlayerPrefs persist between runs.
        /// </summary>
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key)
        {
            return values.TryGetValue(key, out object value) && value is int number ? number : 0;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static string GetString(string key)
        {
            return values.TryGetValue(key, out object value) && value is string text ? text : string.Empty;
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaCarrierDataNetwork,
        ReachableViaLocalAreaNetwork
    }

    // Scenes are not here: loading one records its name.
    public static class Application
    {
        public static string loadedLevelName { get; internal set; } = string.Empty;

        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;

        public static void LoadLevel(string name)
        {
            // Objects already in the scene stay and keep running, while Unity destroys the old
            // scene's objects on load, except those kept with DontDestroyOnLoad.
            loadedLevelName = name;
        }

        public static AsyncOperation LoadLevelAsync(string name)
        {
            AsyncOperation load = new AsyncOperation(name);
            StandIn.loads.Add(load);
            return load;
        }
    }

    public static class Screen
    {
        /// <summary>
        /// Width and height can be set here, while Unity's Screen.width and Screen.height are
        /// read-only.
        /// </summary>
        public static int width { get; set; } = 1920;
        public static int height { get; set; } = 1080;
    }

    public class GUIStyle
    {
        public bool wordWrap;
    }

    public class GUISkin
    {
        public readonly GUIStyle button = new GUIStyle();
        public readonly GUIStyle label = new GUIStyle();
    }

    public static class GUI
    {
        public static readonly GUISkin skin = new GUISkin();

        public static void Label(Rect position, string text)
        {
            StandIn.Drawn.Add((position, text));
        }

        public static bool Button(Rect position, string text)
        {
            StandIn.Drawn.Add((position, text));
            return StandIn.Clicked(text);
        }
    }
}
