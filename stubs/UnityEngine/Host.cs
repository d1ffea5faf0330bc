// A stand-in for the Unity engine, written from this project's callers: the frame loop. Host is the
// one surface that Unity does not have: tests and the example start a scene and run frames with it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Host
    {
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<(Object target, float due)> destroys = new List<(Object, float)>();
        internal static List<(MonoBehaviour owner, IEnumerator routine)> coroutines = new List<(MonoBehaviour, IEnumerator)>();
        internal static List<AsyncOperation> operations = new List<AsyncOperation>();
        internal static string pendingScene;
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>Empties everything and starts the named scene, raising sceneLoaded for it.</summary>
        public static void Start(string scene, float deltaTime = 0.02f)
        {
            Time.deltaTime = deltaTime;
            Time.now = 0f;
            Input.Set(new string[0], null, null);
            Input.previous.Clear();
            pendingScene = scene;
            EndFrame();
        }

        /// <summary>Runs one frame with these keys held ("a", "u", "f2").</summary>
        public static void Frame(params string[] keys) => Frame(keys, null, null);

        public static void Frames(int count, params string[] keys)
        {
            for (int i = 0; i < count; i++) Frame(keys);
        }

        /// <summary>Runs one frame with these fingers on the screen.</summary>
        public static void TouchFrame(params Touch[] touches) => Frame(new string[0], touches, null);

        /// <summary>Runs one frame with the left mouse button pressed at this screen point.</summary>
        public static void ClickFrame(Vector3 point) => Frame(new string[0], null, point);

        public static void Frame(string[] keys, Touch[] touches, Vector3? click)
        {
            Input.Set(keys, touches, click);
            Time.now += Time.deltaTime;
            StartScripts();
            foreach (Rigidbody body in Live<Rigidbody>())
            {
                // Bodies only drift by their velocity and slow by drag. There is no gravity and no
                // push-back between colliders, unlike Unity's physics, which by default also pulls
                // bodies down and stops them at colliders.
                body.transform.position = body.transform.position + body.velocity * Time.deltaTime;
                body.velocity = body.velocity * Math.Max(0f, 1f - body.drag * Time.deltaTime);
            }
            Triggers();
            foreach (MonoBehaviour script in Live<MonoBehaviour>().Where(s => s.started)) Send(script, "Update");
            foreach (var (owner, routine) in coroutines.ToList())
            {
                // A routine whose object is inactive is kept and resumes once the object is active
                // again, whereas Unity stops coroutines when their object is deactivated. A
                // yielded value that is not an unfinished AsyncOperation resumes on the next
                // frame, so other waits last just one frame here.
                if (!owner || owner.gameObject.activeInHierarchy && (routine.Current as AsyncOperation)?.isDone != false && !routine.MoveNext())
                {
                    coroutines.Remove((owner, routine));
                }
            }
            foreach (MonoBehaviour script in Live<MonoBehaviour>().Where(s => s.started)) Send(script, "LateUpdate");
            EndFrame();
        }

        static void StartScripts()
        {
            List<MonoBehaviour> waiting;
            while ((waiting = Live<MonoBehaviour>().Where(s => !s.started).ToList()).Count > 0)
            {
                foreach (MonoBehaviour script in waiting.Where(s => s.gameObject.activeInHierarchy))
                {
                    script.started = true;
                    Send(script, "Start");
                }
            }
        }

        /// <summary>Enter, stay and exit messages for overlapping colliders where either object has a Rigidbody.</summary>
        static void Triggers()
        {
            List<Collider> colliders = Colliders().ToList();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    // Any overlap counts as a trigger, since no isTrigger flag is checked, and no
                    // OnCollision messages are sent. In Unity, trigger messages need one of the
                    // two colliders to be a trigger, and solid pairs get collision messages
                    // instead.
                    if (a.gameObject != b.gameObject && (a.GetComponent<Rigidbody>() != null || b.GetComponent<Rigidbody>() != null) && a.Overlaps(b))
                    {
                        now.Add((a, b));
                    }
                }
            }
            foreach (var pair in now) Trigger(pair, touching.Contains(pair) ? "OnTriggerStay" : "OnTriggerEnter");
            foreach (var pair in touching.Where(p => !now.Contains(p)).ToList())
            {
                if (pair.Item1.gameObject.activeInHierarchy && pair.Item2.gameObject.activeInHierarchy) Trigger(pair, "OnTriggerExit");
            }
            touching = now;
        }

        static void Trigger((Collider a, Collider b) pair, string message)
        {
            foreach (MonoBehaviour script in pair.a.gameObject.components.OfType<MonoBehaviour>().ToList()) Send(script, message, pair.b);
            foreach (MonoBehaviour script in pair.b.gameObject.components.OfType<MonoBehaviour>().ToList()) Send(script, message, pair.a);
        }

        static void EndFrame()
        {
            foreach (var entry in destroys.Where(d => d.due <= Time.now).ToList())
            {
                destroys.Remove(entry);
                Kill(entry.target);
            }
            if (pendingScene != null)
            {
                string scene = pendingScene;
                pendingScene = null;
                foreach (GameObject o in objects.ToList()) Kill(o);
                destroys.Clear();
                coroutines.Clear();
                touching.Clear();
                operations.ForEach(o => o.isDone = true);
                operations.Clear();
                SceneManager.Loaded(scene);
            }
            Input.previous = Input.held;
        }

        internal static IEnumerable<Collider> Colliders() => Live<Collider>();

        /// <summary>Components of type T on active objects, in the order the objects were made.</summary>
        static IEnumerable<T> Live<T>() where T : Component
        {
            foreach (GameObject o in objects.ToList())
            {
                if (!o.activeInHierarchy) continue;
                foreach (T c in o.components.OfType<T>().ToList())
                {
                    if (!(c is Behaviour b) || b.enabled) yield return c;
                }
            }
        }

        /// <summary>Calls the named message on the script, private ones too, as Unity does; an error is logged and the frame goes on.</summary>
        static void Send(MonoBehaviour script, string message, params object[] args)
        {
            if (!script || !script.gameObject.activeInHierarchy) return;
            Type type = script.GetType();
            if (!messages.TryGetValue((type, message), out MethodInfo method))
            {
                for (Type t = type; method == null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(m => m.Name == message && m.GetParameters().Length == args.Length);
                }
                messages[(type, message)] = method;
            }
            try
            {
                method?.Invoke(script, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.Log($"{type.Name}.{message}: {e.InnerException}");
            }
        }

        internal static GameObject Clone(GameObject source, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(source.name) { tag = source.tag, active = source.active };
            map[source] = copy;
            map[source.transform] = copy.transform;
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localScale = source.transform.localScale;
            copy.transform.rotation = source.transform.rotation;
            foreach (Component c in source.components.Where(c => !(c is Transform)))
            {
                Component k = c.Copy();
                k.owner = copy;
                copy.components.Add(k);
                map[c] = k;
            }
            foreach (Transform child in source.transform.children.ToList())
            {
                Transform t = Clone(child.gameObject, map).transform;
                t.parent = copy.transform;
                t.localPosition = child.localPosition;
            }
            return copy;
        }

        internal static void Kill(Object target)
        {
            if (!target) return;
            // The dying object's scripts get no OnDisable or OnDestroy message, unlike in Unity,
            // which sends both before the object goes.
            target.destroyed = true;
            if (target is GameObject o)
            {
                foreach (Transform child in o.transform.children.ToList()) Kill(child.gameObject);
                o.transform.parent = null;
                o.components.ForEach(c => c.destroyed = true);
                objects.Remove(o);
            }
            else if (target is Component c)
            {
                c.gameObject.components.Remove(c);
            }
        }
    }
}
