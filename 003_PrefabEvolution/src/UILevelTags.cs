/*
 * Fills the tag sprites for a level from the configured tag strings via ResearchUtil.
 */
using UnityEngine;

public class UILevelTags : MonoBehaviour 
{
    public UISprite[] uiTags;

    private void Start() 
    {
    }

    public void Refresh(int level)
    {
        string[] tags = ConfigMgr.Instance.uiLevelTagsCfg.strs;
        ResearchUtil.SetTags(uiTags, level, tags);
    }
}
