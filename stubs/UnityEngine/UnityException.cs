// Stand-in for Unity's UnityEngine.UnityException: an error the engine throws.
using System;

namespace UnityEngine
{
    public class UnityException : Exception
    {
        public UnityException(string message) : base(message) { }
    }
}
