/*
 * On Start, instantiates the prefab as a child, adds baseDepth to every widget depth under it
 * (depth 3 with baseDepth 10 becomes 13; 0 skips the pass), then removes only this component.
 */
using UnityEngine;

public class UIPrefabCreator : MonoBehaviour
{
    public GameObject prefab;

    public int baseDepth;

    void Start()
    {
        GameObject child = NGUITools.AddChild(this.gameObject, prefab);
        if (child != null)
        {
            SetDepth(child);
        }

        Destroy(this);
    }

    private void SetDepth(GameObject obj)
    {
        if (baseDepth == 0) { return; }

        UIWidget[] widgets = obj.GetComponentsInChildren<UIWidget>();
        foreach (UIWidget w in widgets)
        {
            w.depth += baseDepth;
        }
    }
}
