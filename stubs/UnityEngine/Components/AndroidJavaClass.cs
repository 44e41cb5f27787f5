// Stand-in for Unity's UnityEngine.AndroidJavaClass: there is no Java VM, so a static call is written
// to the log and does nothing, and one that returns a value returns the default.
using System;

namespace UnityEngine
{
    public class AndroidJavaClass : IDisposable
    {
        private readonly string m_className;

        public AndroidJavaClass(string className)
        {
            m_className = className;
        }

        public void CallStatic(string methodName, params object[] args)
        {
            Debug.Log("AndroidJavaClass " + m_className + "." + methodName + "(" + string.Join(", ", args) + ")");
        }

        public ReturnType CallStatic<ReturnType>(string methodName, params object[] args)
        {
            return default(ReturnType);
        }

        // No Java class handle is held, so there is nothing to release.
        public void Dispose()
        {
        }
    }
}
