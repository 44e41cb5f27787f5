/*
 * Fills one combo entry of the pause screen from a Skill: its localized name, its icon, and a row
 * of direction sprites, one instantiated sequenceInstance per AttackDirection in the combo's
 * trigger sequence.
 */
using UnityEngine;

public class PauseCombo : MonoBehaviour 
{	
	public UISprite ComboSprite;	
	
	//sequenceInstance realted variables
    public Transform sequenceParent;
    public GameObject sequenceInstance;
	
	public UILabel ComboName;
	
	public void Set(Skill combo)
	{
        // The as cast yields null when CurAbility is not a ComboConfiguration.
        ComboConfiguration actualCombo = combo.CurAbility as ComboConfiguration;

        ComboName.text = combo.Prototype.LocalizedName();
        UIUtil.SetSprite(ComboSprite, actualCombo.iconString);

        AttackDirectionTexture spritesCfg = UIObjects.Instance.attackSpriteCfg;

        var seq = actualCombo.triggerSequence;

        for (int i = 0; i < seq.Length; i++) 
		{
            GameObject obj = Instantiate(sequenceInstance) as GameObject;
            obj.layer = LayerMask.NameToLayer("UI(Front)");
			
            Transform trans = obj.transform;
            trans.parent = sequenceParent;

            trans.localPosition = Vector3.zero;
            trans.localScale = new Vector3(1, 1, 1);
            // Children are named Sequence_0, Sequence_1 and so on, in sequence order under
            // sequenceParent.
            trans.name = "Sequence_" + i.ToString();
			
            UISprite sp = trans.FindChild("Sprite_dir").GetComponent<UISprite>() as UISprite;
            AttackDirection dir = seq[i];

            sp.spriteName = spritesCfg.GetSpriteName(dir);
            sp.depth = 25;

            // The link sprite joins one direction to the next, so it is hidden on the last entry
            // only; a three-step sequence keeps links after entries 0 and 1.
            if (i == seq.Length - 1) 
			{
                UISprite spLink = trans.FindChild("Sprite_Link").GetComponent<UISprite>() as UISprite;
                spLink.alpha = 0;
            }
        }
    }
}
