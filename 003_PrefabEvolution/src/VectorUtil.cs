using UnityEngine;

public static class VectorUtil
{
    public static string Vector3ToString(Vector3 v)
    {
        return string.Format("({0:0.000}, {1:0.000}, {2:0.000})", v.x, v.y, v.z);
    }

    /// <summary>
    /// The point at distance from target on the ground-plane line from target towards origin, at
    /// origin's height; moved is how far origin has to go to get there.
    /// </summary>
    public static Vector3 CalculatePoint(Vector3 target, Vector3 origin, float distance, out float moved)
    {
        Vector3 dir = origin - target;
        dir.y = 0f;
        dir.Normalize();

        Vector3 point = target + dir * distance;
        point.y = origin.y;

        moved = Vector3.Distance(origin, point);
        return point;
    }
}
