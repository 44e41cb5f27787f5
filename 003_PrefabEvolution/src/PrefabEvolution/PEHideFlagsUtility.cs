/*
 * Extension helpers that set or clear HideFlags bits on any Unity object and leave all other bits
 * unchanged.
 */
using UnityEngine;
using System;

namespace PrefabEvolution
{
    static class PEHideFlagsUtility
    {
        static internal void HideFlagsSet(this UnityEngine.Object obj, HideFlags flags, bool value)
        {
            if (value)
                obj.AddHideFlags(flags);
            else
                obj.RemoveHideFlags(flags);
        }

        static internal void AddHideFlags(this UnityEngine.Object obj, HideFlags flags)
        {
            obj.hideFlags = obj.hideFlags | flags;
        }

        static internal void RemoveHideFlags(this UnityEngine.Object obj, HideFlags flags)
        {
            // ANDing with the complement clears only the given bits: removing HideInHierarchy from
            // HideInHierarchy|NotEditable leaves NotEditable.
            obj.hideFlags = obj.hideFlags & (~flags);
        }
    }
}
