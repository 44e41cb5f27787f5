/*
 * Rebuilds a row of special-ability icons under this transform. Clear first destroys the previous
 * children. Then either the 'none' hint is shown, or four icon instances are made, filled from the
 * first four skills or a plain frame sprite, and placed using the layout entry for four icons.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class SpecialIconArea : MonoBehaviour {

    [Serializable]
    public class SpecialLocationMgr
    {
        public string desc;
        public Vector3[] position;
        public int specialCount;
    }

    public UIAtlas commonAtlas;
    public GameObject specialIcon;
    public Vector3 iconScale;
    public SpecialLocationMgr[] specialLocation;
    public GameObject specialHintNone;

	void Awake() {
	
	}

    public void CreateSpecialIcons(List<Skill> specials)
    {
        Clear();
        if (specials == null || specials.Count == 0)
        {
            specialHintNone.SetActive(true);
            return;
        }

        if (specialHintNone.activeSelf)
        {
            specialHintNone.SetActive(false);
        }

        // Always four slots: with specials = [a, b], slots 0 and 1 get ability icons and slots 2
        // and 3 the empty frame. Only specialLocation[3] is read, so it needs at least four
        // positions.
        int maxIcon = 4;
        for (int i = 0; i < maxIcon; i++)
        {
            AbilityPrototype ability = null;
            if (i < specials.Count)
            {
                ability = specials[i].GetAbility(1) as AbilityPrototype;
            }
            GameObject special = Instantiate(this.specialIcon) as GameObject;
            Vector3 scale = iconScale;
            special.transform.parent = this.transform;
            special.transform.localScale = scale;
            special.transform.localPosition = Vector3.zero;
            UISprite icon = special.GetComponent<UISprite>();
            if (icon == null)
            {
                return;
            }
            if (ability == null)
            {
                icon.atlas = commonAtlas;
                icon.spriteName = "mainscreen_menu_frame";
            }
            else
            {
                ability.SetSpriteIcon(icon);
            }
            special.transform.localPosition = specialLocation[maxIcon - 1].position[i];

        }
        
    }

    private void Clear()
    {
        int count = transform.childCount;
        if (count == 0)
        {
            return;
        }
        else
        {
            // Children are destroyed immediately from the last index down, so the remaining
            // indices stay valid as the child count shrinks during the loop.
            for (int i = count - 1; i >= 0; i--)
            {
                GameObject go = transform.GetChild(i).gameObject;
                DestroyImmediate(go);
            }
        }
    }
}
