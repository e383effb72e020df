// A plain stand-in for the Unity engine: the host-side calls that Unity makes itself. They start
// the game, run frames, feed keys and report contacts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host {
        /// <summary>
        /// Builds the objects of a scene index; there are no scene files.
        /// </summary>
        internal static Action<int> sceneLoader;
        public static bool quit;
        internal static List<GameObject> doomed = new List<GameObject>();
        static List<(MonoBehaviour owner, IEnumerator routine, double resumeAt)> coroutines = new List<(MonoBehaviour, IEnumerator, double)>();
        static double time;

        /// <summary>
        /// Starts the game afresh at a scene index, as when the player opens it.
        /// </summary>
        public static void Boot(Action<int> loader, int index)
        {
            GameObject.scene.Clear();
            doomed.Clear();
            coroutines.Clear();
            Input.held.Clear();
            Input.pressed.Clear();
            Input.released.Clear();
            time = 0;
            Time.timeScale = 1;
            quit = false;
            sceneLoader = loader;
            Application.LoadLevel(index);
        }

        public static void Press(KeyCode key)
        {
            Input.held.Add(key);
            Input.pressed.Add(key);
        }

        public static void Release(KeyCode key)
        {
            Input.held.Remove(key);
            Input.released.Add(key);
        }

        /// <summary>
        /// One frame: Start for the scripts that have not started, Update for each enabled script,
        /// then the coroutines whose wait is over in scaled time, then the destroyed objects go.
        /// </summary>
        public static void Frame(float seconds)
        {
            time += seconds * Time.timeScale;
            Input.down = Input.pressed;
            Input.up = Input.released;
            Input.pressed = new HashSet<KeyCode>();
            Input.released = new HashSet<KeyCode>();

            MonoBehaviour[] behaviours = GameObject.scene.SelectMany(go => go.components.OfType<MonoBehaviour>()).ToArray();
            foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.started))
            {
                if (Loaded(behaviour) && behaviour.enabled)
                {
                    behaviour.started = true;
                    if (Send(behaviour, "Start") is IEnumerator routine)
                    {
                        StartCoroutine(behaviour, routine);
                    }
                }
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (Loaded(behaviour) && behaviour.started && behaviour.enabled)
                {
                    Send(behaviour, "Update");
                }
            }
            foreach (var coroutine in coroutines.ToArray())
            {
                if (coroutine.resumeAt <= time)
                {
                    coroutines.Remove(coroutine);
                    StartCoroutine(coroutine.owner, coroutine.routine);
                }
            }

            GameObject.scene.RemoveAll(doomed.Contains);
            doomed.Clear();
        }

        public static void Collide(GameObject a, GameObject b)
        {
            Contact(a, b, "OnCollisionEnter2D");
        }

        public static void Separate(GameObject a, GameObject b)
        {
            Contact(a, b, "OnCollisionExit2D");
        }

        /// <summary>
        /// A collision, or its end, needs an enabled, non-trigger collider on each object whose
        /// pair is not ignored; then both objects' scripts get the message with the other.
        /// </summary>
        static void Contact(GameObject a, GameObject b, string message)
        {
            var pairs = from ca in a.GetComponents<Collider2D>()
                        from cb in b.GetComponents<Collider2D>()
                        where ca.enabled && !ca.isTrigger && cb.enabled && !cb.isTrigger && !Physics2D.GetIgnoreCollision(ca, cb)
                        select ca;
            if (pairs.Any())
            {
                SendAll(a, message, new Collision2D { gameObject = b });
                SendAll(b, message, new Collision2D { gameObject = a });
            }
        }

        public static void TriggerEnter(GameObject other, GameObject trigger)
        {
            Trigger(other, trigger, "OnTriggerEnter2D");
        }

        public static void TriggerExit(GameObject other, GameObject trigger)
        {
            Trigger(other, trigger, "OnTriggerExit2D");
        }

        /// <summary>
        /// Needs an enabled trigger collider on the trigger and an enabled collider on the other;
        /// each side's scripts get the other side's collider.
        /// </summary>
        static void Trigger(GameObject other, GameObject trigger, string message)
        {
            Collider2D triggerCollider = trigger.GetComponents<Collider2D>().FirstOrDefault(c => c.enabled && c.isTrigger);
            Collider2D otherCollider = other.GetComponents<Collider2D>().FirstOrDefault(c => c.enabled);
            if (triggerCollider != null && otherCollider != null)
            {
                SendAll(other, message, triggerCollider);
                SendAll(trigger, message, otherCollider);
            }
        }

        /// <summary>
        /// Runs a coroutine up to its next yield; it resumes after its WaitForSeconds, and ends
        /// with its object.
        /// </summary>
        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (Loaded(owner) && routine.MoveNext())
            {
                float wait = (routine.Current as WaitForSeconds)?.seconds ?? 0;
                coroutines.Add((owner, routine, time + wait));
            }
        }

        static bool Loaded(MonoBehaviour behaviour)
        {
            return GameObject.scene.Contains(behaviour.gameObject);
        }

        static void SendAll(GameObject go, string message, object argument)
        {
            foreach (MonoBehaviour behaviour in go.GetComponents<MonoBehaviour>())
            {
                Send(behaviour, message, argument);
            }
        }

        /// <summary>
        /// Calls a script's method by name, private ones included, as Unity does.
        /// </summary>
        internal static object Send(MonoBehaviour behaviour, string message, params object[] arguments)
        {
            MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return method?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, arguments, null);
        }
    }
}
