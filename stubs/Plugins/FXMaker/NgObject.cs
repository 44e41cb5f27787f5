// Stand-in for FX Maker's NgObject helpers: the object test the effect code uses.
using UnityEngine;

public static class NgObject
{
    public static bool IsActive(GameObject target)
    {
        return target.activeInHierarchy;
    }
}
