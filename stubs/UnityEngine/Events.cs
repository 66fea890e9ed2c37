// Stand-in for UnityEngine.Events: an event with persistent calls, as a scene wires a button.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    /// <summary>A call saved with the scene: the target, its method's name and the arguments.</summary>
    public class PersistentCall
    {
        public Object target;
        public string methodName;
        public object[] arguments;

        public PersistentCall(Object target, string methodName, params object[] arguments)
        {
            this.target = target;
            this.methodName = methodName;
            this.arguments = arguments;
        }

        public void Invoke() { Engine.Call(target, methodName, arguments); }
    }

    public class UnityEvent
    {
        public List<PersistentCall> calls = new List<PersistentCall>();

        public void Invoke()
        {
            foreach (PersistentCall call in calls.ToArray()) call.Invoke();
        }
    }
}
