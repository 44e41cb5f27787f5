/*
 * Spreads the first chamberCount children evenly around a circle of radius distanceToCenter in the
 * local XZ plane and gives each one a Y rotation that grows by the same step. Reposition runs at
 * Start and again on the next Update after repositionNow is set.
 */
using UnityEngine;

/// <summary>
/// Arranges the chambers in a circle around the center.
/// </summary>
public class AniformChambers : MonoBehaviour
{

    public bool hideInactive = false;

    //invoke Reposition() function 
    public bool repositionNow;

    public float chamberCount;

    public bool sorted = true;

    public float distanceToCenter = 100;

    // Use this for initialization
    void Start()
    {
        repositionNow = false;
        Reposition();
    }

    void Update()
    {
        if (repositionNow)
        {
            repositionNow = false;
            Reposition();
        }
    }

    public void Reposition()
    {
        Transform myTrans = this.transform;

        float angle = 0;
        if (chamberCount != 0)
        {
            // This is the angle step in radians; with zero chambers it stays 0 and the loop does
            // not run.
            angle = 2 * Mathf.PI / chamberCount;
        }

        float finalRotYAngel = (360f / chamberCount);

        for (int i = 0; i < chamberCount; ++i)
        {
            // Chamber slots with no matching child are skipped, and children past chamberCount are
            // left where they are.
            if (i >= myTrans.childCount)
            {
                continue;
            }

            Transform t = myTrans.GetChild(i);
            if (t == null)
            {
                continue;
            }

            // Counting starts at 1, so the first child sits one step around the circle. For
            // example, with 4 chambers and radius 100 the step is π/2: child 0 goes to (-100, 0,
            // 0) with Y rotation 90, and child 3 goes to (0, 0, -100) with 360.
            int ChamberIndex = i + 1;

            float sin = distanceToCenter * Mathf.Sin(angle * (ChamberIndex));
            float cos = distanceToCenter * Mathf.Cos(angle * (ChamberIndex));

            Vector3 pos = new Vector3(-sin, 0, -cos);

            t.localPosition = pos;

            float rotY = finalRotYAngel * ChamberIndex;

            t.localRotation = Quaternion.Euler(0, rotY, 0);
        }
    }
    public static int SortByName(Transform a, Transform b)
    {
        if (a == null)
        {
            return -1;
        }

        if (b == null)
        {
            return -1;
        }

        return string.Compare(a.name, b.name);
    }
}
