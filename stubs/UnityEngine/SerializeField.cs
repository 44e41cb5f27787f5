// Stand-in for Unity's UnityEngine.SerializeField: a private field that Instantiate and prefabs copy.
using System;

namespace UnityEngine
{
    /// <summary>A private field that Unity serializes (and so Instantiate and prefabs copy).</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }
}
