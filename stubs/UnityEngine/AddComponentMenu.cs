// Stand-in for Unity's UnityEngine.AddComponentMenu: where a script appears in the editor's Component menu (no editor here).
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
    }
}
