// Stand-in for Unity's UnityEngine.AndroidJavaClass: there is no Java VM, so static calls do nothing and return defaults.
using System;

namespace UnityEngine
{
    public class AndroidJavaClass
    {
        public AndroidJavaClass(string className)
        {
        }

        public void CallStatic(string methodName, params object[] args)
        {
        }

        public ReturnType CallStatic<ReturnType>(string methodName, params object[] args)
        {
            return default(ReturnType);
        }
    }
}
