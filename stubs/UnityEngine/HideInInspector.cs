// Stand-in for Unity's UnityEngine.HideInInspector: a field the editor's inspector does not show (no editor here).
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute { }
}
