/*
 * Holds the skill tree screen's node views and its detail panel. Init pairs the tree's nodes with
 * uiNodes by index and shows the next level that grants skill points. SetCurrentItem unselects the
 * old node and selects the new one. Refresh redraws every node, the point count and the details.
 * RequestUpgradeNode checks the tree locally, reports through onSkillNodeRequest, and then sends
 * the add-point request; UIScreenSkillTree refreshes the screen when the reply arrives.
 */
using com.belnera.smash.proto;
using System;
using System.Collections.Generic;
using UnityEngine;

public class UISkillNodeSet : MonoBehaviour
{
	public List<UISkillNode> uiNodes;

	public UILabel uiSkillName;

	public UILabel uiSkillDesc;

	public UILabel requirePoint;

	public UISprite skillIcon;

	public UILabel skillEffect;

	public Transform sequenceParent;

	public GameObject sequenceInstance;

	/// <summary>
	/// Receives the node and whether the upgrade was allowed, before any request is sent.
	/// </summary>
	public Action<SkillNode, bool> onSkillNodeRequest;

	public UILabel skillPointsAchieveInfo;

	public SkillStreeMoveController moveController;

	public GameObject gameObj;

	/// <summary>
	/// Static hook fired at the end of every Refresh.
	/// </summary>
	public static Action onEquipSkill;

	private UISkillNode m_curItem;

	private SkillTree m_skillTree;

	/// <summary>
	/// Y offsets for the detail labels. A combo skill pushes both labels down by 40 to make room
	/// for the direction sequence: for example, the description moves from -25 to -65 and the
	/// effect from -93 to -133.
	/// </summary>
	private int comboSequenceDeviation = 40;

	private int descPosition = -25;

	private int effectPosition = -93;

	public SkillTree SkillTree
	{
		get
		{
			return this.m_skillTree;
		}
	}

	public void Init(SkillTree skillTree)
	{
		this.m_skillTree = skillTree;
		int nodeCount = this.m_skillTree.NodeCount;
		for (int i = 0; i < nodeCount; i++)
		{
			SkillNode nodeByIndex = this.m_skillTree.GetNodeByIndex(i);
			// Node i of the tree goes to uiNodes[i], so the list needs at least NodeCount entries,
			// in tree order.
			UISkillNode uISkillNode = this.uiNodes[i];
			uISkillNode.Init(this);
			uISkillNode.Node = nodeByIndex;
			uISkillNode.UpdateUIIcon();
		}
		// Null means the character's level is at or past the last level that grants points, so the
		// hint is hidden.
		SkillPointsEntry nextSkiilPointEntry = SkillPointsLevel.Instance.GetNextSkiilPointEntry(PlayerDataMgr.Instance.CurrentCharacterWrapper.Level);
		if (nextSkiilPointEntry == null)
		{
			this.skillPointsAchieveInfo.enabled = false;
		}
		else
		{
			this.skillPointsAchieveInfo.enabled = true;
			string text = string.Format(Localization.Localize("ScreenSkillTrees_SkillPointAchievementInfo"), nextSkiilPointEntry.level);
			this.skillPointsAchieveInfo.text = text;
		}
	}

	public void SetCurrentItem(UISkillNode item)
	{
		// Selecting the current node again is a no-op, so the SetSelected hooks do not run again.
		if (this.m_curItem == item)
		{
			return;
		}
		if (this.m_curItem != null)
		{
			this.m_curItem.SetSelected(false);
		}
		this.m_curItem = item;
		if (this.m_curItem != null)
		{
			this.m_curItem.SetSelected(true);
		}
	}

	public UISkillNode GetCurUINode()
	{
		return this.m_curItem;
	}

	public void Refresh()
	{
		foreach (UISkillNode current in this.uiNodes)
		{
			current.Refresh();
		}
		int skillPoint = PlayerDataMgr.Instance.CurrentCharacterWrapper.skillTree.SkillPoint;
		this.requirePoint.text = skillPoint.ToString();
		// Needs a current node, because RefreshSkillDetail reads its Node. SetCurrentItem must
		// therefore run before the first Refresh, as UIScreenSkillTree does.
		this.RefreshSkillDetail(this.GetCurUINode());
		if (UISkillNodeSet.onEquipSkill != null)
		{
			UISkillNodeSet.onEquipSkill();
		}
	}

	public void RefreshSkillDetail(UISkillNode uiNode)
	{
		int nodeId = uiNode.Node.nodeId;
		Skill skill = this.m_skillTree.GetSkill(nodeId);
		DataPrototype prototype = skill.Prototype;
		if (prototype == null)
		{
			CLog.LogWarning("Can't find prototype for nodeId: " + nodeId);
			return;
		}
		this.uiSkillName.text = prototype.LocalizedName();
		this.skillEffect.text = prototype.LocalizedDesc();
		this.uiSkillDesc.text = prototype.LocalizedEffectDesc();
		SkillNodeEffect byId = this.m_skillTree.NodeEffectMgr.GetById(nodeId);
		if (byId == null)
		{
			// Without effect data, the icon, button and label layout keep their previous values.
			return;
		}
		string icon = byId.GetIcon();
		if (!string.IsNullOrEmpty(icon))
		{
			this.skillIcon.spriteName = icon;
		}
		int skillPoint = PlayerDataMgr.Instance.CurrentCharacterWrapper.skillTree.SkillPoint;
		// The equip button shows only for a node in the unlocked state while at least one skill
		// point is spare.
		this.SetEuipButtonEnable(uiNode.Node.IsUnlocked() && skillPoint >= 1);
		if (byId.rtype == ResearchType.COMBOS)
		{
			this.sequenceParent.gameObject.SetActive(true);
			this.SetComboSequence(skill);
			Vector3 localPosition = this.uiSkillDesc.transform.localPosition;
			localPosition.y = (float)(this.descPosition - this.comboSequenceDeviation);
			this.uiSkillDesc.transform.localPosition = localPosition;
			Vector3 localPosition2 = this.skillEffect.transform.localPosition;
			localPosition2.y = (float)(this.effectPosition - this.comboSequenceDeviation);
			this.skillEffect.transform.localPosition = localPosition2;
		}
		else
		{
			Vector3 localPosition3 = this.uiSkillDesc.transform.localPosition;
			localPosition3.y = (float)this.descPosition;
			this.uiSkillDesc.transform.localPosition = localPosition3;
			Vector3 localPosition4 = this.skillEffect.transform.localPosition;
			localPosition4.y = (float)this.effectPosition;
			this.skillEffect.transform.localPosition = localPosition4;
			this.sequenceParent.gameObject.SetActive(false);
		}
	}

	public bool MoveToNode(SkillNodeNeighbor.Dir dir)
	{
		UISkillNode cur = this.GetCurUINode();
		if (cur == null)
		{
			return false;
		}
		SkillNode node = cur.Node;
		if (node == null)
		{
			return false;
		}
		SkillNodeNeighbor byId = this.m_skillTree.NodeNeighborMgr.GetById(node.nodeId);
		if (byId == null)
		{
			return false;
		}
		// The neighbour table gives the target id. If no UI node has that id, the method returns
		// false and the selection stays.
		int nodeId = byId.GetNodeId(dir);
		UISkillNode uISkillNode = this.FindUINodeById(nodeId);
		if (uISkillNode == null)
		{
			return false;
		}
		this.SetCurrentItem(uISkillNode);
		// The move controller follows only direction moves; selecting by click does not call it.
		this.moveController.UpdatePosition(uISkillNode.transform);
		return true;
	}

	public bool RequestUpgradeNode()
	{
		// onSkillNodeRequest hears every attempt, allowed or not, but only allowed attempts reach
		// the server. A current node must exist.
		bool flag = this.m_skillTree.CanUpgrade(this.m_curItem.Node);
		if (this.onSkillNodeRequest != null)
		{
			this.onSkillNodeRequest(this.m_curItem.Node, flag);
		}
		if (!flag)
		{
			return false;
		}
		int currentCharacterId = PlayerDataMgr.Instance.CurrentCharacterId;
		SkillTreeReqRsp.SendSkillTreeAddPointReq(currentCharacterId, this.m_curItem.Node.nodeId);
		return true;
	}

	public UISkillNode FindUINodeById(int nodeId)
	{
		using (List<UISkillNode>.Enumerator enumerator = this.uiNodes.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				UISkillNode current = enumerator.Current;
				// Every UI node needs its Node set by Init, because each one is read here.
				if (current.Node.nodeId == nodeId)
				{
					return current;
				}
			}
		}
		return null;
	}

	private void SetEuipButtonEnable(bool enable)
	{
		this.gameObj.GetComponent<BoxCollider>().enabled = enable;
		TUIKey component = this.gameObj.GetComponent<TUIKey>();
		if (component != null)
		{
			component.enabled = enable;
		}
		// At alpha 0, with the collider and key handler off, the button is both hidden and
		// unclickable.
		this.gameObj.GetComponent<UIPanel>().alpha = ((!enable) ? 0f : 1f);
	}

	private void SetComboSequence(Skill combo)
	{
		// Old arrows are removed first, so the arrow count matches this combo's sequence.
		Utility.ClearChildren(this.sequenceParent);
		// The cast uses as, so a combo skill must carry a ComboConfiguration.
		ComboConfiguration comboConfiguration = combo.CurAbility as ComboConfiguration;
		AttackDirection[] triggerSequence = comboConfiguration.triggerSequence;
		AttackDirectionTexture attackSpriteCfg = UIObjects.Instance.attackSpriteCfg;
		for (int i = 0; i < triggerSequence.Length; i++)
		{
			GameObject gameObject = UnityEngine.Object.Instantiate(this.sequenceInstance) as GameObject;
			gameObject.layer = LayerMask.NameToLayer("UI(Back)");
			Transform transform = gameObject.transform;
			transform.parent = this.sequenceParent;
			transform.localPosition = Vector3.zero;
			transform.localScale = new Vector3(1f, 1f, 1f);
			transform.name = "Sequence_" + i;
			UISprite component = transform.FindChild("Sprite_dir").GetComponent<UISprite>();
			AttackDirection direction = triggerSequence[i];
			component.spriteName = attackSpriteCfg.GetSpriteName(direction);
			component.depth = 5;
			// The last arrow hides its trailing link sprite, since no arrow follows it.
			if (i == triggerSequence.Length - 1)
			{
				UISprite component2 = transform.FindChild("Sprite_Link").GetComponent<UISprite>();
				component2.alpha = 0f;
			}
		}
		// Every arrow starts at zero, so the UITable lays them out once all have been added.
		this.sequenceParent.GetComponent<UITable>().Reposition();
	}
}
