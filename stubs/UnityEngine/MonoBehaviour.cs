// Stand-in for Unity's UnityEngine.MonoBehaviour: the base of every script, with coroutines and Invoke.
using System;
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>The base of every script: coroutines and Invoke on top of Behaviour.</summary>
    public class MonoBehaviour : Behaviour
    {
        // ---- coroutines ----------------------------------------------------------------------

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Scheduler.Start(this, routine);
        }

        public Coroutine StartCoroutine(string methodName)
        {
            return StartCoroutine(methodName, null, false);
        }

        public Coroutine StartCoroutine(string methodName, object value)
        {
            return StartCoroutine(methodName, value, true);
        }

        private Coroutine StartCoroutine(string methodName, object value, bool hasValue)
        {
            MethodInfo m = Messages.FindMethod(GetType(), methodName, hasValue ? 1 : 0);
            if (m == null && !hasValue) m = Messages.FindMethod(GetType(), methodName, 1);
            if (m == null)
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            if (!Scheduler.CanStart(this)) return null;
            // A method that isn't a coroutine is simply called, as Unity does.
            object result = Messages.Call(this, m, value, hasValue);
            IEnumerator routine = result as IEnumerator;
            if (routine == null) return null;
            return Scheduler.Start(this, routine);
        }

        // ---- invoke --------------------------------------------------------------------------

        public void Invoke(string methodName, float time)
        {
            Scheduler.AddInvoke(this, methodName, time, -1f);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Scheduler.AddInvoke(this, methodName, time, repeatRate);
        }

        public void CancelInvoke(string methodName) { Scheduler.CancelInvoke(this, methodName); }
        public bool IsInvoking(string methodName) { return Scheduler.IsInvoking(this, methodName); }
    }
}
