// Stand-in for the Unity player's frame loop, Time, coroutines and SceneManager. The host (the
// example, the tests) starts a scene and lets frames pass on a simulated clock of 0.02 s a frame.
// Leaves out real time, time scale, physics detection, rendering and async loading.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<Object> doomed = new List<Object>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        const BindingFlags AnyMethod = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public int frame;
            public float resumeAt;
        }

        public static IEnumerable<GameObject> Objects => objects;

        public static GameObject Prefab(string name)
        {
            return new GameObject(name, false);
        }

        public static void Play(string scene)
        {
            Time.frameCount = 0;
            Input.Reset();
            DG.Tweening.DOTween.Clear();
            SceneManager.Load(scene);
        }

        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds / Time.deltaTime); i > 0; i--)
                Frame();
        }

        public static void Frame()
        {
            Time.frameCount++;
            foreach (MonoBehaviour script in Scripts().Where(s => !s.started))
            {
                script.started = true;
                Call(script, "Start", null);
            }
            // FixedUpdate runs exactly once per frame because both steps are 0.02 s, whereas Unity
            // runs it zero or more times per frame depending on elapsed time.
            Broadcast("FixedUpdate");
            foreach (Rigidbody body in objects.Select(o => o.GetComponent<Rigidbody>()).Where(b => b != null))
                body.Step(Time.fixedDeltaTime);
            Broadcast("Update");
            foreach (Routine routine in routines.ToArray())
                if (routine.frame < Time.frameCount && Time.time + 0.0001f >= routine.resumeAt)
                    Resume(routine);
            DG.Tweening.DOTween.Step(Time.deltaTime);
            Input.EndFrame();
            EndFrame();
        }

        internal static void Clear()
        {
            foreach (GameObject o in objects)
                o.destroyed = true;
            objects.Clear();
            routines.Clear();
            doomed.Clear();
        }

        internal static void Destroy(Object obj)
        {
            doomed.Add(obj);
        }

        internal static void Awake(Component component)
        {
            component.OnAwake();
            if (component is MonoBehaviour script)
            {
                script.started = false;
                Call(script, "Awake", null);
            }
        }

        public static bool Send(GameObject target, string methodName, object value)
        {
            bool found = false;
            foreach (MonoBehaviour script in target.components.OfType<MonoBehaviour>().ToArray())
                found |= Call(script, methodName, value);
            return found;
        }

        internal static void StartCoroutine(MonoBehaviour owner, string methodName)
        {
            MethodInfo method = Find(owner.GetType(), methodName);
            if (method != null && Invoke(owner, method, null) is IEnumerator body)
                Resume(new Routine { owner = owner, body = body });
        }

        static void Resume(Routine routine)
        {
            routines.Remove(routine);
            if (routine.owner == null || !Step(routine))
                return;
            routine.frame = Time.frameCount;
            // Any yielded value other than WaitForSecondsRealtime resumes on the next frame, as
            // null does in Unity.
            routine.resumeAt = Time.time + (routine.body.Current is WaitForSecondsRealtime wait ? wait.seconds : 0f);
            routines.Add(routine);
        }

        static bool Step(Routine routine)
        {
            try
            {
                return routine.body.MoveNext();
            }
            catch (Exception e)
            {
                Report(routine.owner, e);
                return false;
            }
        }

        static void EndFrame()
        {
            foreach (Object obj in doomed.ToArray())
            {
                obj.destroyed = true;
                objects.Remove(obj as GameObject);
            }
            doomed.Clear();
            SceneManager.LoadPending();
        }

        static IEnumerable<MonoBehaviour> Scripts()
        {
            return objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray();
        }

        static void Broadcast(string message)
        {
            foreach (MonoBehaviour script in Scripts())
                if (script)
                    Call(script, message, null);
        }

        static bool Call(MonoBehaviour script, string methodName, object value)
        {
            MethodInfo method = Find(script.GetType(), methodName);
            if (method == null)
                return false;
            Invoke(script, method, method.GetParameters().Length == 0 ? null : new[] { value });
            return true;
        }

        static object Invoke(MonoBehaviour script, MethodInfo method, object[] args)
        {
            try
            {
                return method.Invoke(method.IsStatic ? null : script, args);
            }
            catch (TargetInvocationException e)
            {
                Report(script, e.InnerException);
                return null;
            }
        }

        static MethodInfo Find(Type type, string methodName)
        {
            if (!methods.TryGetValue((type, methodName), out MethodInfo method))
            {
                for (Type t = type; method == null && t != typeof(MonoBehaviour); t = t.BaseType)
                    method = t.GetMethods(AnyMethod).FirstOrDefault(m => m.Name == methodName);
                methods[(type, methodName)] = method;
            }
            return method;
        }

        static void Report(MonoBehaviour script, Exception e)
        {
            Console.WriteLine(e.GetType().Name + ": " + e.Message + " (in " + script.GetType().Name + ")");
        }
    }

    public static class Time
    {
        public static float deltaTime => 0.02f;
        public static float fixedDeltaTime => 0.02f;
        public static int frameCount { get; internal set; }
        public static float time => frameCount * deltaTime;
    }

    public class WaitForSecondsRealtime
    {
        internal readonly float seconds;

        public WaitForSecondsRealtime(float time)
        {
            seconds = time;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static string pending;

        /// <summary>
        /// Unity has no such property and exposes the active scene as a Scene struct through
        /// GetActiveScene(); here it is only the name last loaded.
        /// </summary>
        public static string activeScene { get; private set; }

        public static void Register(string sceneName, Action build)
        {
            builders[sceneName] = build;
        }

        public static void LoadScene(string sceneName)
        {
            pending = sceneName;
        }

        internal static void LoadPending()
        {
            string sceneName = pending;
            pending = null;
            if (sceneName != null)
                Load(sceneName);
        }

        internal static void Load(string sceneName)
        {
            if (!builders.TryGetValue(sceneName, out Action build))
            {
                // An unregistered name keeps the current scene and is reported through Debug.Log,
                // whereas Unity reports it as an error.
                Debug.Log("Scene '" + sceneName + "' couldn't be loaded");
                return;
            }
            pending = null;
            Engine.Clear();
            activeScene = sceneName;
            build();
        }
    }
}
