/*
 * Lays child transforms out in one column, on Start or in LateUpdate once repositionNow is set,
 * which clears the flag; ExecuteInEditMode lets this run in the editor too.
 */
using UnityEngine;

[AddComponentMenu("NGUI/Interaction/Table")]
[ExecuteInEditMode]
public class UITableForBuff : MonoBehaviour
{
    //this is use for one dim document
    public bool repositionNow = false;
    public float high = 100.0f;

    void Start()
    {
        Reposition();
    }

    void LateUpdate()
    {
        if (repositionNow)
        {
            repositionNow = false;
            Reposition();
        }
    }

    private void Reposition()
    {
        int index = 0;
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform t = transform.GetChild(i);
            // Children with no children of their own are skipped without taking a slot, so with
            // high 100 the next counted child sits at y -100.
            if (t.childCount <= 0)
            {
                continue;
            }
            
            Vector3 v = Vector3.zero;
            float f = -index * high;
            v.y = f;
            t.localPosition = v;
            
            index++;
        }
    }
}
