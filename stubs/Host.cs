// Stand-in for the Unity engine's host part: the build's scenes, the frame loop, input, and the
// serialized fields that loading a scene fills. The example and the tests drive it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        private const float FixedStep = 0.02f;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        private static readonly List<(GameObject target, double at)> _destroys = new List<(GameObject, double)>();
        private static Action[] _scenes;
        private static double _fixedTime;
        internal static double clock;
        internal static int sceneIndex, frame;
        internal static AsyncOperation loading;

        public static IReadOnlyList<GameObject> Objects => objects;

        public static GameObject Find(string name) => objects.Find(o => o.name == name);

        /// <summary>
        /// Lists the build's scenes as code that creates their objects (build index = position;
        /// null for an empty scene), resets time and input, and loads scene index.
        /// </summary>
        public static void Start(int index, params Action[] scenes)
        {
            _scenes = scenes;
            clock = _fixedTime = 0;
            Time.timeScale = 1f;
            Cursor.visible = true;
            Input.mousePosition = new Vector3();
            Array.Clear(Input.held);
            Array.Clear(Input.down);
            Load(index);
        }

        private static void Load(int index)
        {
            objects.Clear();
            _destroys.Clear();
            loading = null;
            sceneIndex = index;
            _scenes[index]?.Invoke();
        }

        /// <summary>Sets a serialized field by name, as loading a scene does.</summary>
        public static void Set(Object target, params (string field, object value)[] values)
        {
            foreach ((string field, object value) in values)
            {
                target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
            }
        }

        /// <summary>GetMouseButtonDown is true only in the next frame, GetMouseButton until Release.</summary>
        public static void Press(int button)
        {
            Input.held[button] = Input.down[button] = true;
        }

        public static void Release(int button)
        {
            Input.held[button] = false;
        }

        /// <summary>Runs frames of 0.02 s for the given seconds of real time.</summary>
        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds / FixedStep); i > 0; i--)
            {
                Frame();
            }
        }

        /// <summary>
        /// One frame: Start for new behaviours of active objects, FixedUpdate for each 0.02 s of
        /// scaled time, Update, coroutines, LateUpdate, due destroys, then a requested scene load.
        /// </summary>
        public static void Frame(float seconds = FixedStep)
        {
            frame++;
            Time.deltaTime = seconds * Time.timeScale;
            clock += Time.deltaTime;
            foreach (MonoBehaviour behaviour in Behaviours().Where(b => !b.started))
            {
                behaviour.started = true;
                behaviour.Call("Start", null);
            }
            for (_fixedTime += Time.deltaTime; _fixedTime >= FixedStep - 1e-6; _fixedTime -= FixedStep)
            {
                Send("FixedUpdate");
            }
            Send("Update");
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                foreach (Routine routine in behaviour.routines.ToList())
                {
                    if (routine.frame < frame && clock >= routine.resumeAt - 1e-5 && behaviour.routines.Contains(routine))
                    {
                        Step(behaviour, routine);
                    }
                }
            }
            Send("LateUpdate");
            foreach ((GameObject target, double at) destroy in _destroys.Where(d => clock >= d.at - 1e-5).ToList())
            {
                objects.Remove(destroy.target);
                _destroys.Remove(destroy);
            }
            if (loading != null && (loading.progress = Math.Min(1f, loading.progress + 0.25f)) == 1f)
            {
                loading.isDone = true;
                Load(loading.sceneBuildIndex);
            }
            Array.Clear(Input.down);
        }

        private static List<MonoBehaviour> Behaviours()
        {
            return objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        }

        private static void Send(string message)
        {
            foreach (MonoBehaviour behaviour in Behaviours().Where(b => b.started))
            {
                if (behaviour.gameObject.activeSelf)
                {
                    behaviour.Call(message, null);
                }
            }
        }

        /// <summary>Runs a coroutine to its next yield; WaitForSeconds counts scaled time.</summary>
        internal static void Step(MonoBehaviour behaviour, Routine routine)
        {
            behaviour.routines.Remove(routine);
            if (routine.steps.MoveNext())
            {
                routine.resumeAt = clock + (routine.steps.Current is WaitForSeconds wait ? wait.seconds : 0f);
                routine.frame = frame;
                behaviour.routines.Add(routine);
            }
        }

        internal static void Destroy(GameObject target, float t)
        {
            if (target != null)
            {
                _destroys.Add((target, clock + t));
            }
        }
    }
}
