// Stand-in for Unity's UnityEngine.ContextMenu: a method the editor's context menu offers (no editor here).
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class ContextMenu : Attribute
    {
        public ContextMenu(string name) { }
    }
}
