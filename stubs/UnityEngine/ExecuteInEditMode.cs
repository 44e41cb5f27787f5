// Stand-in for Unity's UnityEngine.ExecuteInEditMode: a script that also runs in the editor (no editor here).
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditMode : Attribute { }
}
