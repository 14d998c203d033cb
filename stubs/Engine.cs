// Stand-in of the Unity engine (not the engine): the frame loop, the mouse and scene loading, run at
// 60 frames a second of game time. The player drives it; script messages are found by name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const int FramesPerSecond = 60;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<(MonoBehaviour owner, Action action, long due)> timers = new List<(MonoBehaviour, Action, long)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal static long frame;
        internal static Vector3 pointer;
        internal static string pendingScene;
        static GameObject held;

        /// <summary>Builds a scene's objects; the player sets it.</summary>
        public static Action<string> SceneBuilder;

        /// <summary>Destroys every object, kept ones too, and starts the clock again.</summary>
        public static void Clear()
        {
            Destroy(o => true);
            frame = 0;
            pointer = new Vector3();
            pendingScene = null;
            Cursor.visible = true;
        }

        /// <summary>Destroys what the scene does not keep, builds the named scene and starts it.</summary>
        public static void LoadScene(string name)
        {
            pendingScene = null;
            Destroy(o => !o.kept);
            SceneBuilder(name);
            StartNew();
        }

        /// <summary>Loads the scene asked for, at the end of a frame or of a command.</summary>
        public static void EndCommand()
        {
            if (pendingScene != null)
                LoadScene(pendingScene);
        }

        /// <summary>The first object of that name, active or not, preferring an active one.</summary>
        public static GameObject FindAny(string name)
        {
            return GameObject.Find(name) ?? objects.Find(o => o.name == name);
        }

        public static void MovePointer(Vector3 world)
        {
            pointer = Camera.main.WorldToScreenPoint(world);
        }

        /// <summary>Puts the pointer on the object and presses it; false when it can't be pressed.</summary>
        public static bool Press(GameObject target)
        {
            MovePointer(target.transform.position);
            Vector3 at = target.transform.position - Camera.main.transform.position;
            float width = Camera.Size * Camera.main.aspect;
            if (!Touchable(target) || Math.Abs(at.x) > width || Math.Abs(at.y) > Camera.Size)
                return false;
            held = target;
            // Unlike Unity, which sends OnMouseDown to the collider that a ray from the pointer
            // hits first, this press goes straight to the named object, whatever lies over it on
            // screen.
            SendAll(target, "OnMouseDown");
            return true;
        }

        public static void Release()
        {
            GameObject released = held;
            held = null;
            if (released != null && released.activeInHierarchy)
                SendAll(released, "OnMouseUp");
        }

        public static void RunFrames(int count)
        {
            for (int i = 0; i < count; i++)
                RunFrame();
        }

        static void RunFrame()
        {
            frame++;
            StartNew();
            if (held != null && Touchable(held))
                SendAll(held, "OnMouseDrag");
            foreach (MonoBehaviour behaviour in behaviours.ToArray())
                if (behaviour.started && Live(behaviour))
                    Send(behaviour, "Update");
            foreach (var timer in timers.FindAll(t => t.due <= frame))
            {
                timers.Remove(timer);
                if (!timer.owner.Gone)
                    timer.action();
            }
            EndCommand();
        }

        static void StartNew()
        {
            foreach (MonoBehaviour behaviour in behaviours.ToArray())
                if (!behaviour.started && Live(behaviour))
                {
                    behaviour.started = true;
                    Send(behaviour, "Start");
                }
        }

        static bool Live(MonoBehaviour behaviour)
        {
            return behaviour.enabled && !behaviour.Gone && behaviour.gameObject.activeInHierarchy;
        }

        static bool Touchable(GameObject target)
        {
            Behaviour collider = Collider(target);
            return target.activeInHierarchy && collider != null && collider.enabled;
        }

        /// <summary>The object's collider, 2D or 3D, else null.</summary>
        public static Behaviour Collider(GameObject target)
        {
            return (Behaviour)target.GetComponent<BoxCollider2D>() ?? target.GetComponent<BoxCollider>();
        }

        static void Destroy(Predicate<GameObject> doomed)
        {
            foreach (GameObject o in objects.FindAll(o => doomed(Root(o))))
            {
                o.destroyed = true;
                objects.Remove(o);
            }
            behaviours.RemoveAll(b => b.Gone);
            timers.RemoveAll(t => t.owner.Gone);
            if (held is object && held.destroyed)
                held = null;
        }

        internal static GameObject Root(GameObject o)
        {
            while (o.transform.parent != null)
                o = o.transform.parent.gameObject;
            return o;
        }

        internal static void Remove(Component component)
        {
            component.removed = true;
            component.gameObject.components.Remove(component);
            if (component is MonoBehaviour behaviour)
                behaviours.Remove(behaviour);
        }

        internal static MethodInfo Method(Type type, string name)
        {
            if (!methods.TryGetValue((type, name), out MethodInfo method))
                methods[(type, name)] = method = type.GetMethod(name,
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            return method;
        }

        internal static void Send(MonoBehaviour target, string message)
        {
            MethodInfo method = Method(target.GetType(), message);
            if (method == null)
                return;
            Logged(() => method.Invoke(target, null), target.GetType().Name + "." + message);
        }

        /// <summary>As the engine does, a script's exception is logged and the frame goes on.</summary>
        static void Logged(Action action, string where)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                Exception thrown = e is TargetInvocationException ? e.InnerException : e;
                Console.WriteLine(thrown.GetType().Name + ": " + thrown.Message + " (" + where + ")");
            }
        }

        static void SendAll(GameObject target, string message)
        {
            foreach (Component component in target.components.ToArray())
                if (component is MonoBehaviour behaviour && behaviour.enabled)
                    Send(behaviour, message);
        }

        internal static void Schedule(MonoBehaviour owner, Action action, float seconds)
        {
            // Delays become whole frames at 60 a second, rounded: 0.5 seconds falls due 30 frames
            // on. Unity measures game time instead.
            timers.Add((owner, action, frame + (long)Math.Round(seconds * FramesPerSecond)));
        }

        /// <summary>Runs a coroutine to its next yield and schedules the rest.</summary>
        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            bool more = false;
            Logged(() => more = routine.MoveNext(), owner.GetType().Name + " coroutine");
            // Only WaitForSeconds sets the delay. Any other yielded value resumes one frame later,
            // where Unity would, for a nested coroutine or WaitForEndOfFrame, wait for that
            // instead.
            if (more)
                Schedule(owner, () => Resume(owner, routine),
                    routine.Current is WaitForSeconds wait ? Math.Max(wait.seconds, 1f / FramesPerSecond) : 1f / FramesPerSecond);
        }
    }
}
