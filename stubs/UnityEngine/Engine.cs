// Stand-in for the Unity engine's player loop, which the host drives: per frame, Start once before
// the first Update, Update, due Invoke calls (scaled time) and coroutines. Time is simulated.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal class Pending { public MonoBehaviour target; public string method; public float time; }

        internal static List<GameObject> roots = new List<GameObject>();
        internal static List<Pending> invokes = new List<Pending>();
        static List<Coroutine> coroutines = new List<Coroutine>();
        static Dictionary<(System.Type, string, int), MethodInfo> methods = new Dictionary<(System.Type, string, int), MethodInfo>();

        /// <summary>Empties the scene and starts time again.</summary>
        public static void Reset()
        {
            foreach (GameObject root in roots.ToArray()) Object.Destroy(root);
            invokes.Clear();
            coroutines.Clear();
            Time.timeScale = 1;
            Time.time = Time.realtime = 0;
            Application.quitting = false;
        }

        public static List<GameObject> ActiveObjects()
        {
            var found = new List<GameObject>();
            foreach (GameObject root in roots.ToArray()) Collect(root, found);
            return found;
        }

        static void Collect(GameObject go, List<GameObject> found)
        {
            if (!go.activeSelf) return;
            found.Add(go);
            foreach (Transform child in go.transform.children) Collect(child.gameObject, found);
        }

        /// <summary>Runs one frame of the given length in real seconds.</summary>
        public static void Frame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            Time.realtime += seconds;
            var scripts = new List<MonoBehaviour>();
            foreach (GameObject go in ActiveObjects())
                foreach (Component c in go.components)
                    if (c is MonoBehaviour b) scripts.Add(b);
            foreach (MonoBehaviour b in scripts)
                if (Runs(b) && !b.started)
                {
                    b.started = true;
                    Call(b, "Start");
                }
            foreach (MonoBehaviour b in scripts)
                if (Runs(b) && b.started) Call(b, "Update");
            var due = invokes.FindAll(p => p.time <= Time.time);
            due.Sort((a, b) => a.time.CompareTo(b.time));
            foreach (Pending p in due)
                if (invokes.Remove(p) && !p.target.destroyed) Call(p.target, p.method);
            foreach (Coroutine c in coroutines.ToArray())
                if (c.resumeAt <= Time.realtime)
                {
                    coroutines.Remove(c);
                    Step(c);
                }
        }

        static bool Runs(MonoBehaviour b) { return b.enabled && !b.destroyed && b.gameObject.activeInHierarchy; }

        internal static void Step(Coroutine c)
        {
            if (!c.owner.destroyed && c.owner.gameObject.activeInHierarchy && c.routine.MoveNext())
            {
                var wait = c.routine.Current as WaitForSecondsRealtime;
                // A yield of anything other than WaitForSecondsRealtime resumes on the next frame
                // here. Unity instead waits for a yielded Coroutine to finish, and runs a yielded
                // IEnumerator as a nested coroutine.
                c.resumeAt = wait == null ? 0 : Time.realtime + wait.waitTime;
                coroutines.Add(c);
            }
        }

        /// <summary>
        /// Calls the named method of the target's most derived type that takes the arguments; a method
        /// that takes none is called when the one argument finds no taker, as the engine does.
        /// </summary>
        public static bool Call(object target, string method, params object[] args)
        {
            MethodInfo m = Find(target.GetType(), method, args.Length);
            if (m == null && args.Length == 1)
            {
                m = Find(target.GetType(), method, 0);
                args = new object[0];
            }
            if (m == null) return false;
            m.Invoke(target, args);
            return true;
        }

        static MethodInfo Find(System.Type type, string method, int count)
        {
            if (methods.TryGetValue((type, method, count), out MethodInfo found)) return found;
            for (System.Type t = type; t != null && found == null; t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == method && m.GetParameters().Length == count) found = m;
            return methods[(type, method, count)] = found;
        }
    }
}
