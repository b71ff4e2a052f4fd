// Stand-in for the Unity engine: the host's side, what Unity's scene, player loop and physics would do.
// Not Unity's API: the example and the tests drive the scripts through it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class Host
    {
        class Routine { public MonoBehaviour owner; public IEnumerator steps; public int frame; public double at; public float wait; }

        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static HashSet<KeyCode> held = new HashSet<KeyCode>(), pressed = new HashSet<KeyCode>();
        static HashSet<KeyCode> heldBefore = new HashSet<KeyCode>();
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<(Object obj, double due)> doomed = new List<(Object, double)>();
        static int frame;
        static double time => frame * (double)Time.deltaTime;

        /// <summary>The level that Application.LoadLevel asked for, and whether Application.Quit was called.</summary>
        public static string levelLoaded;
        public static bool quit;

        /// <summary>Empties the scene, as loading a new one would.</summary>
        public static void Clear()
        {
            objects.Clear(); started.Clear(); routines.Clear(); doomed.Clear(); held.Clear(); heldBefore.Clear(); pressed.Clear();
            frame = 0; levelLoaded = null; quit = false;
        }

        /// <summary>A prefab: an object kept outside the scene, only to be cloned.</summary>
        public static GameObject Prefab(string name) => new GameObject(name, null, true);

        /// <summary>The first live object in the scene with this name, or null.</summary>
        public static GameObject Find(string name) => objects.FirstOrDefault(g => g.name == name);

        /// <summary>Holds these keys from the next frame on, and releases all others.</summary>
        public static void Hold(params KeyCode[] keys) => held = new HashSet<KeyCode>(keys);

        public static void Frame()
        {
            frame++;
            pressed = new HashSet<KeyCode>(held.Except(heldBefore));
            heldBefore = new HashSet<KeyCode>(held);
            foreach (var script in Scripts())
                if (script.alive && started.Add(script)) Call(script, "Start");
            foreach (var script in Scripts())
                if (script.alive && started.Contains(script)) Call(script, "Update");
            foreach (var routine in routines.ToList())
                if (!routine.owner.alive) routines.Remove(routine);
                else if (frame > routine.frame && time - routine.at >= routine.wait - 1e-6) Step(routine);
            foreach (var body in Live<Rigidbody2D>().ToList())
                body.transform.position += (Vector3)body.velocity * Time.deltaTime;
            DestroyDue();
        }

        /// <summary>A contact between two objects, reported as Unity's physics would; what it destroys is gone at once.</summary>
        public static void Touch(GameObject a, GameObject b)
        {
            Collider2D ca = a.GetComponent<Collider2D>(), cb = b.GetComponent<Collider2D>();
            if (ca is null || cb is null)
            {
                if (ca is null) Message(a, "OnCollisionEnter", _ => new Collision(b));
                if (cb is null) Message(b, "OnCollisionEnter", _ => new Collision(a));
            }
            else if (ca.isTrigger || cb.isTrigger)
            {
                Message(a, "OnTriggerEnter2D", _ => cb);
                Message(b, "OnTriggerEnter2D", _ => ca);
            }
            else
            {
                Message(a, "OnCollisionEnter2D", _ => new Collision2D(b));
                Message(b, "OnCollisionEnter2D", _ => new Collision2D(a));
            }
            DestroyDue();
        }

        /// <summary>Calls method on each of the object's scripts that has it, with other in the form it takes.</summary>
        public static void Send(GameObject to, string method, GameObject other)
        {
            Message(to, method, type => other is null ? null : type == typeof(GameObject) ? other
                : type == typeof(Collision2D) ? new Collision2D(other) : type == typeof(Collision) ? new Collision(other)
                : other.GetComponent<Collider2D>());
            DestroyDue();
        }

        // As GameObject.SendMessage: every script with the method gets it, private ones too; a method whose
        // parameter doesn't take the argument is not called.
        static void Message(GameObject to, string method, Func<Type, object> argument)
        {
            foreach (var script in to.components.OfType<MonoBehaviour>().ToList())
            {
                var info = script.GetType().GetMethod(method, Any);
                if (info is null) continue;
                var parameters = info.GetParameters();
                if (parameters.Length == 0) { Invoke(script, info); continue; }
                var value = argument(parameters[0].ParameterType);
                if (value is null || parameters[0].ParameterType.IsInstanceOfType(value)) Invoke(script, info, value);
            }
        }

        internal static void Call(MonoBehaviour script, string method)
        {
            var info = script.GetType().GetMethod(method, Any, Type.EmptyTypes);
            if (info is not null) Invoke(script, info);
        }

        static object Invoke(MonoBehaviour script, MethodInfo info, params object[] arguments)
        {
            try { return info.Invoke(script, arguments.Length == 0 ? null : arguments); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
        }

        internal static void StartCoroutine(MonoBehaviour owner, string method)
        {
            var steps = (IEnumerator)Invoke(owner, owner.GetType().GetMethod(method, Any, Type.EmptyTypes));
            var routine = new Routine { owner = owner, steps = steps };
            routines.Add(routine);
            Step(routine);
        }

        static void Step(Routine routine)
        {
            if (!routine.steps.MoveNext()) { routines.Remove(routine); return; }
            routine.frame = frame;
            routine.at = time;
            routine.wait = routine.steps.Current is WaitForSeconds w ? w.seconds : 0;
        }

        internal static void Destroy(Object obj, float t) => doomed.Add((obj, time + t));

        static void DestroyDue()
        {
            foreach (var entry in doomed.Where(d => d.due <= time + 1e-6).ToList())
            {
                doomed.Remove(entry);
                if (entry.obj is GameObject g) Remove(g);
                else if (entry.obj is Component c) { c.destroyed = true; c.gameObject.components.Remove(c); }
            }
        }

        static void Remove(GameObject g)
        {
            if (g.destroyed) return;
            g.destroyed = true;
            objects.Remove(g);
            g.transform.parent?.children.Remove(g.transform);
            foreach (var child in g.transform.children.ToList()) Remove(child.gameObject);
        }

        /// <summary>The components of type T on the live objects of the scene, in scene order.</summary>
        internal static IEnumerable<T> Live<T>() => objects.SelectMany(g => g.components).OfType<T>();

        static List<MonoBehaviour> Scripts() => Live<MonoBehaviour>().ToList();
    }
}
