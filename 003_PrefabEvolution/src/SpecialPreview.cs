/*
 * Lists the current character's active specials. OnEnable hides the panel and schedules Build 0.55
 * s later. Build shows the panel, replaces root's children with one prefab item per skill and
 * shifts the row to center it.
 */
using UnityEngine;

public class SpecialPreview : MonoBehaviour
{
    public Transform root;
    public GameObject prefab;
    public UIGrid uiGrid;

    void CreatObj(Skill special)
    {
        GameObject obj = Instantiate(prefab) as GameObject;
        Transform t = obj.transform;
        t.parent = root;
        t.localScale = Vector3.one;

        SpecialPreviewItem item = t.GetComponent<SpecialPreviewItem>();
        SpecialPrototype proto = special.Prototype as SpecialPrototype;
        item.SetSpecialPreview(special.GetIcon(special.Level), proto.LocalizedName());
    }

    void OnEnable()
    {
        SetUIPanelAlpha(0f);
        // Invoke names the method by string, so renaming Build breaks the delayed call without a
        // compile error.
        Invoke("Build", 0.55f);
    }
    void Build()
    {
        SetUIPanelAlpha(1f);

        CharacterDataWrapper character = PlayerDataMgr.Instance.CurrentCharacterWrapper;
        TransformUtil.Clear(root);

        var specialList = character.skillTree.GetActiveSkills(com.belnera.smash.proto.ResearchType.SPECIALS);
        foreach (var special in specialList)
        {
            CreatObj(special);
        }

        uiGrid.repositionNow = true;
        int count = root.childCount;
        if (count != 0)
        {
            // Shifts root left 50 units for each item beyond the first; 3 items give x = -100.
            root.localPosition = new Vector3(-50 * (count - 1), 0, 0);
        }
    }

    private void SetUIPanelAlpha(float alphaValue)
    {
        UIPanel uiPanel = transform.GetComponent<UIPanel>();
        // Without a UIPanel the alpha change is skipped, but Build still runs.
        if (uiPanel == null) {
            return;
        }
        uiPanel.alpha = alphaValue;
    }
}
