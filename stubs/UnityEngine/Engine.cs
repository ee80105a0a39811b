// Stand-in for the Unity engine: the scenes and the frame loop that Unity's player runs. Not part
// of Unity's API; the start registers its scene builders here and drives the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameTime = 0.02f;

        /// <summary>The builder of each scene, by the name Application.LoadLevel takes.</summary>
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
        /// <summary>What Resources.Load returns, by path.</summary>
        public static readonly Dictionary<string, Object> Assets = new Dictionary<string, Object>();
        /// <summary>The running scene's objects, in the order they were made.</summary>
        public static readonly List<GameObject> Objects = new List<GameObject>();
        /// <summary>The names of the objects whose sound was played.</summary>
        public static readonly List<string> Played = new List<string>();
        /// <summary>The keys held down in this frame.</summary>
        public static readonly HashSet<KeyCode> Keys = new HashSet<KeyCode>();
        public static bool Quitting;
        public static string Scene { get; private set; }
        public static float SceneTime => (frame - sceneStart) * FrameTime;

        static long frame, sceneStart;
        static string requested;
        static readonly List<(MonoBehaviour owner, IEnumerator body, long frame, double due)> routines = new List<(MonoBehaviour, IEnumerator, long, double)>();
        static readonly HashSet<GameObject> destroyed = new HashSet<GameObject>();
        static List<(Collider2D, Collider2D)> touching = new List<(Collider2D, Collider2D)>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

        static double Now => frame * (double)FrameTime;

        /// <summary>A prefab is not in the running scene: only its copies enter it.</summary>
        public static void Prefab(GameObject prefab) => Objects.Remove(prefab);

        internal static void Request(string scene) => requested = scene;

        internal static void Destroy(GameObject obj) => destroyed.Add(obj);

        /// <summary>Drops the running scene and builds the named one.</summary>
        public static void Load(string scene)
        {
            Objects.Clear();
            routines.Clear();
            destroyed.Clear();
            touching.Clear();
            requested = null;
            Scene = scene;
            sceneStart = frame;
            Scenes[scene]();
        }

        /// <summary>
        /// One frame: the 2D triggers, Start and Update of the behaviours on active objects, the
        /// coroutines whose wait is over, then the destroys and a requested scene load.
        /// </summary>
        public static void Frame()
        {
            frame++;
            Triggers();
            var behaviours = Objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (var behaviour in behaviours.Where(b => !b.started && b.gameObject.active))
            {
                behaviour.started = true;
                Send(behaviour, "Start");
            }
            foreach (var behaviour in behaviours.Where(b => b.started && b.gameObject.active))
                Send(behaviour, "Update");
            foreach (var routine in routines.ToList())
                if (routine.frame < frame && Now + 1e-6 >= routine.due && routines.Remove(routine))
                    Resume(routine.owner, routine.body);
            foreach (var obj in destroyed)
            {
                Objects.Remove(obj);
                routines.RemoveAll(r => r.owner.gameObject == obj);
            }
            destroyed.Clear();
            while (requested != null)
                Load(requested);
        }

        /// <summary>Runs the routine at once up to its first yield.</summary>
        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body) => Resume(owner, body);

        internal static void StopCoroutine(MonoBehaviour owner, string method) =>
            routines.RemoveAll(r => r.owner == owner && r.body.GetType().Name.StartsWith("<" + method + ">"));

        static void Resume(MonoBehaviour owner, IEnumerator body)
        {
            if (!body.MoveNext()) return;
            var wait = body.Current is WaitForSeconds seconds ? seconds.seconds : 0;
            routines.Add((owner, body, frame, Now + wait));
        }

        static void Triggers()
        {
            var colliders = Objects.Where(o => o.active).SelectMany(o => o.components.OfType<Collider2D>()).ToList();
            var now = new List<(Collider2D, Collider2D)>();
            for (var i = 0; i < colliders.Count; i++)
                for (var j = i + 1; j < colliders.Count; j++)
                    if (Overlap(colliders[i], colliders[j]))
                        now.Add((colliders[i], colliders[j]));
            foreach (var (a, b) in now)
            {
                var message = touching.Contains((a, b)) ? "OnTriggerStay2D" : "OnTriggerEnter2D";
                Tell(a, message, b);
                Tell(b, message, a);
            }
            foreach (var (a, b) in touching.Except(now))
            {
                Tell(a, "OnTriggerExit2D", b);
                Tell(b, "OnTriggerExit2D", a);
            }
            touching = now;
        }

        static bool Overlap(Collider2D a, Collider2D b)
        {
            Vector3 p = a.transform.position, q = b.transform.position;
            return Math.Abs(p.x - q.x) * 2 < a.size.x + b.size.x && Math.Abs(p.y - q.y) * 2 < a.size.y + b.size.y;
        }

        static void Tell(Collider2D to, string message, Collider2D other)
        {
            if (!to.gameObject.active || !Objects.Contains(to.gameObject)) return;
            foreach (var behaviour in to.gameObject.components.OfType<MonoBehaviour>().ToList())
                Send(behaviour, message, other);
        }

        /// <summary>
        /// Calls the behaviour's method of that name, private or public, if it has one, and returns
        /// what it returns.
        /// </summary>
        internal static object Send(MonoBehaviour behaviour, string message, params object[] arguments)
        {
            var key = (behaviour.GetType(), message);
            if (!messages.TryGetValue(key, out var method))
                messages[key] = method = key.Item1.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return method?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, arguments, null);
        }
    }
}
