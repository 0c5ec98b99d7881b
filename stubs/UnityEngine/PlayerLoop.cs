// Stand-in for the Unity engine (the host, not rebuilt): the frame loop that calls the scripts'
// messages, Invoke timers and coroutines as Unity does, frame by frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Each frame: Start for scripts that have not started, Update, then due Invoke calls and
    /// coroutines. Run is the host's one call: the start and the tests play the game through it.
    /// </summary>
    public static class PlayerLoop
    {
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        private static readonly List<Routine> routines = new List<Routine>();
        private static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        private static long frame;
        private static double now;

        /// <summary>Runs the loop for the given time, at least one frame.</summary>
        public static void Run(float seconds)
        {
            for (int i = Math.Max(1, (int)Math.Ceiling(seconds / Time.deltaTime - 0.001)); i > 0; i--)
            {
                frame++;
                now += Time.deltaTime;
                behaviours.RemoveAll(b => b.destroyed);
                routines.RemoveAll(r => r.owner.destroyed);
                foreach (MonoBehaviour b in behaviours.ToArray())
                {
                    if (!b.started && b.enabled && b.gameObject.activeInHierarchy)
                    {
                        b.started = true;
                        Send(b, "Start");
                    }
                }
                foreach (MonoBehaviour b in behaviours.ToArray())
                {
                    if (b.enabled && b.gameObject.activeInHierarchy)
                    {
                        Send(b, "Update");
                    }
                }
                foreach (Routine r in routines.ToArray())
                {
                    if (routines.Contains(r) && r.wakeFrame <= frame && r.wakeTime <= now + 1e-4)
                    {
                        Step(r);
                    }
                }
            }
        }

        internal static void HierarchyChanged(GameObject go, bool was)
        {
            if (was != go.activeInHierarchy)
            {
                Propagate(go, !was);
            }
        }

        private static void Propagate(GameObject go, bool active)
        {
            foreach (Component component in go.components.ToArray())
            {
                if (!(component is MonoBehaviour b))
                {
                    continue;
                }
                if (active)
                {
                    Activate(b);
                }
                else
                {
                    if (b.enabled)
                    {
                        Send(b, "OnDisable");
                    }
                    StopCoroutines(b);
                }
            }
            foreach (Transform child in go.transform.children.ToArray())
            {
                if (child.gameObject.activeSelf)
                {
                    Propagate(child.gameObject, active);
                }
            }
        }

        internal static void Activate(MonoBehaviour b)
        {
            if (!b.awoken)
            {
                b.awoken = true;
                Send(b, "Awake");
            }
            if (b.enabled)
            {
                Send(b, "OnEnable");
            }
        }

        internal static void Invoke(MonoBehaviour owner, string methodName, float time)
        {
            MethodInfo method = Find(owner.GetType(), methodName);
            if (method == null)
            {
                throw new MissingMethodException(owner.GetType().Name, methodName);
            }
            Routine r = new Routine { owner = owner, steps = Invoking(owner, method, time), isInvoke = true };
            routines.Add(r);
            Step(r);
        }

        internal static bool IsInvoking(MonoBehaviour owner)
        {
            return routines.Exists(r => r.owner == owner && r.isInvoke);
        }

        private static IEnumerator Invoking(MonoBehaviour owner, MethodInfo method, float time)
        {
            yield return new WaitForSeconds(time);
            method.Invoke(owner, BindingFlags.DoNotWrapExceptions, null, null, null);
        }

        /// <summary>As in Unity, a coroutine runs at once up to its first yield.</summary>
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator steps)
        {
            if (!owner.gameObject.activeInHierarchy)
            {
                Console.WriteLine("Coroutine couldn't be started because " + owner.name + " is inactive");
                return null;
            }
            Routine r = new Routine { owner = owner, steps = steps };
            routines.Add(r);
            Step(r);
            return new Coroutine();
        }

        internal static void StopCoroutines(MonoBehaviour owner)
        {
            routines.RemoveAll(r => r.owner == owner && !r.isInvoke);
        }

        private static void Step(Routine r)
        {
            if (!r.steps.MoveNext())
            {
                routines.Remove(r);
                return;
            }
            // null, 0 and WaitForSeconds(0) each wait at least one frame.
            r.wakeFrame = frame + 1;
            r.wakeTime = r.steps.Current is WaitForSeconds wait ? now + wait.seconds : 0;
        }

        /// <summary>
        /// Only Awake, OnEnable, OnDisable, Start and Update are ever sent by this loop; there is
        /// no FixedUpdate, LateUpdate or OnDestroy, unlike Unity.
        /// </summary>
        private static void Send(MonoBehaviour b, string message)
        {
            MethodInfo method = Find(b.GetType(), message);
            if (method != null)
            {
                method.Invoke(b, BindingFlags.DoNotWrapExceptions, null, null, null);
            }
        }

        private static MethodInfo Find(Type type, string name)
        {
            if (!messages.TryGetValue((type, name), out MethodInfo method))
            {
                for (Type t = type; method == null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    method = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                }
                messages[(type, name)] = method;
            }
            return method;
        }

        private sealed class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public bool isInvoke;
            public long wakeFrame;
            public double wakeTime;
        }
    }

    public static class Time
    {
        public static float deltaTime
        {
            // Every frame lasts exactly 1/60 s here, unlike Unity, where deltaTime is the measured
            // length of the last frame.
            get { return 1f / 60f; }
        }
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

    public sealed class Coroutine : YieldInstruction
    {
    }
}
