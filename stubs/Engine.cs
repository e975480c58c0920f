// Stand-in for the Unity engine's frame loop and physics step, for the host's part (example/): it
// holds the scene's objects and calls the scripts' Awake, Start, FixedUpdate, OnTriggerEnter and
// Update, and runs their coroutines, in the engine's order. A plain loop, not the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>The scene's objects, in the order they were made.</summary>
        public static readonly List<GameObject> objects = new List<GameObject>();

        /// <summary>Seconds since the scene began, at the frame being run.</summary>
        internal static double time;

        static readonly List<Routine> routines = new List<Routine>();

        static readonly HashSet<Behaviour> awoken = new HashSet<Behaviour>(), started = new HashSet<Behaviour>();

        static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        class Routine
        {
            public IEnumerator steps;
            public double resumeAt;
            public bool atEndOfFrame;
        }

        /// <summary>Empties the scene, for the next level.</summary>
        public static void Clear()
        {
            objects.Clear();
            routines.Clear();
            awoken.Clear();
            started.Clear();
            touching.Clear();
            time = 0;
            Input.touches = new Touch[0];
        }

        internal static IEnumerable<T> Active<T>() =>
            objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<T>()).ToList();

        static bool Live(Behaviour b) => b.enabled && b.gameObject.activeInHierarchy;

        /// <summary>Runs one frame of this length.</summary>
        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            time += deltaTime;
            foreach (var script in Active<MonoBehaviour>())
                if (script.gameObject.activeInHierarchy && awoken.Add(script)) Call(script, "Awake");
            foreach (var script in Active<MonoBehaviour>())
                if (Live(script) && started.Add(script) && Call(script, "Start") is IEnumerator steps) StartCoroutine(steps);
            foreach (var script in Active<MonoBehaviour>()) if (Live(script)) Call(script, "FixedUpdate");
            Step(deltaTime);
            foreach (var script in Active<MonoBehaviour>()) if (Live(script) && started.Contains(script)) Call(script, "Update");
            Resume(r => !r.atEndOfFrame && time >= r.resumeAt - 1e-6);
            Resume(r => r.atEndOfFrame);
        }

        static object Call(MonoBehaviour script, string method, params object[] args) =>
            script.GetType().GetMethod(method)?.Invoke(script, args);

        /// <summary>Runs the routine to its first yield at once, then on from the frames it waits for.</summary>
        internal static void StartCoroutine(IEnumerator steps) => Advance(new Routine { steps = steps });

        static void Resume(Func<Routine, bool> due)
        {
            foreach (var routine in routines.Where(due).ToList())
            {
                routines.Remove(routine);
                Advance(routine);
            }
        }

        static void Advance(Routine routine)
        {
            if (!routine.steps.MoveNext()) return;
            var wait = routine.steps.Current;
            routine.atEndOfFrame = wait is WaitForEndOfFrame;
            routine.resumeAt = time + (wait is WaitForSeconds seconds ? seconds.seconds : 1e-5);
            routines.Add(routine);
        }

        /// <summary>
        /// Moves each body by its velocity, slowed by its drag; turns its wheels to its speed; and
        /// tells a trigger's scripts when a moving body's collider comes to overlap it.
        /// </summary>
        static void Step(float deltaTime)
        {
            var triggers = Active<Collider>().Where(c => c.isTrigger).ToList();
            foreach (var body in Active<Rigidbody>())
            {
                body.velocity = body.velocity * Math.Max(0, 1 - body.drag * deltaTime);
                body.transform.position = body.transform.position + body.velocity * deltaTime;
                foreach (WheelCollider wheel in body.gameObject.GetComponentsInChildren(typeof(WheelCollider)))
                    wheel.rpm = body.velocity.magnitude / (2 * (float)Math.PI * wheel.radius) * 60;
                if (body.velocity.magnitude == 0) continue;
                foreach (var own in body.gameObject.components.OfType<Collider>())
                {
                    foreach (var trigger in triggers.Where(c => c.enabled && c.gameObject != body.gameObject))
                    {
                        if (!own.enabled || !own.Overlaps(trigger)) touching.Remove((own, trigger));
                        else if (touching.Add((own, trigger)))
                            foreach (var script in trigger.gameObject.components.OfType<MonoBehaviour>().Where(Live).ToList())
                                Call(script, "OnTriggerEnter", own);
                    }
                }
            }
        }
    }
}
