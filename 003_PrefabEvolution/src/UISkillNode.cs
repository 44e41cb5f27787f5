/*
 * One clickable node of the skill tree UI. Refresh dims the icon of an inactive node, picks link
 * and frame sprites from the node's locked, unlocked or active state, and shows or hides the
 * selection marker. A click asks the owning UISkillNodeSet to make this node current, and the set
 * then calls back SetSelected. Becoming selected makes the set show this node's details. A node
 * also plays an unlock effect when a successful add-point result names its node id.
 */
using com.belnera.smash.proto;
using System;
using System.Collections.Generic;
using UnityEngine;

public class UISkillNode : MonoBehaviour
{
	public UISprite uiBg;

	public UISprite uiIcon;

	public UISprite uiSelected;

	public string activeSprite = "lab_skilltree_link_01_bright";

	public string lockedSprite = "lab_skilltree_link_01_dark";

	public string unlockedSprite = "lab_skilltree_link_01_medium";

	public string bgActiveSprite = "lab_skilltree_frame_bright";

	public string bgLockedSprite = "lab_skilltree_frame_dark";

	public string bgUnlockedSprite = "lab_skilltree_frame_medium";

	public SkillNodeParent[] nodeParents;

	private UISkillNodeSet m_manager;

	private SkillNode m_node;

	public bool m_isSelected;

	public SkillNode Node
	{
		get
		{
			return this.m_node;
		}
		set
		{
			this.m_node = value;
		}
	}

	public void Refresh()
	{
		if (this.m_node == null)
		{
			return;
		}
		this.uiIcon.alpha = ((!this.m_node.IsActive()) ? 0.5f : 1f);
		// A node with two parents colours each link from that parent's state. Otherwise a single
		// sprite pair follows this node's own state.
		if (this.nodeParents.Length == 2)
		{
			this.RefreshLinks();
		}
		else if (this.m_node.IsLocked())
		{
			this.SetLinkState(this.lockedSprite, this.bgLockedSprite);
		}
		else if (this.m_node.IsUnlocked())
		{
			this.SetLinkState(this.unlockedSprite, this.bgUnlockedSprite);
		}
		else if (this.m_node.IsActive())
		{
			this.SetLinkState(this.activeSprite, this.bgActiveSprite);
		}
		this.ShowUISelected();
	}

	private void RefreshLinks()
	{
		SkillNodeRequirementMgr skillNodeRequirementMgr = InstanceMgr.skillNodeRequirementMgr;
		SkillNodeRequirement byId = skillNodeRequirementMgr.GetById(this.m_node.nodeId);
		List<int> preRequisiteNodeIds = byId.preRequisiteNodeIds;
		SkillTree skillTree = this.m_manager.SkillTree;
		// A link stays dark while its prerequisite is locked or unlocked. Once the prerequisite is
		// active, the link is bright if this node is active too, and medium if not.
		foreach (int current in preRequisiteNodeIds)
		{
			SkillNode nodeById = skillTree.GetNodeById(current);
			if (nodeById.IsLocked() || nodeById.IsUnlocked())
			{
				this.SetLinkState(this.lockedSprite, this.bgLockedSprite, nodeById.nodeId);
			}
			else if (nodeById.IsActive())
			{
				if (this.m_node.IsActive())
				{
					this.SetLinkState(this.activeSprite, this.bgActiveSprite, nodeById.nodeId);
				}
				else
				{
					this.SetLinkState(this.unlockedSprite, this.bgUnlockedSprite, nodeById.nodeId);
				}
			}
		}
		// Each SetLinkState call above also overwrote the frame with a parent-based sprite, so the
		// frame is set last from this node's own state.
		if (this.m_node.IsLocked())
		{
			this.uiBg.spriteName = this.bgLockedSprite;
		}
		else if (this.m_node.IsUnlocked())
		{
			this.uiBg.spriteName = this.bgUnlockedSprite;
		}
		else if (this.m_node.IsActive())
		{
			this.uiBg.spriteName = this.bgActiveSprite;
		}
	}

	public void Init(UISkillNodeSet manager)
	{
		this.m_manager = manager;
		// The subscription is made here, not in OnEnable. OnDisable removes it, so Init must run
		// again before the node listens after a disable.
		SkillTreeReqRsp.onSkillTreeAddPointResult += new Action<ErrorCode, int, int>(this.HandleonSkillTreeAddPointResult);
	}

	private void OnDisable()
	{
		SkillTreeReqRsp.onSkillTreeAddPointResult -= new Action<ErrorCode, int, int>(this.HandleonSkillTreeAddPointResult);
	}

	public bool IsSelected()
	{
		return this.m_isSelected;
	}

	public void SetSelected(bool isSelected)
	{
		bool isSelected2 = this.m_isSelected;
		bool isSelected3 = isSelected;
		this.m_isSelected = isSelected;
		// The select and unselect hooks run only when the selection actually changes; Refresh runs
		// either way.
		if (!isSelected2 && isSelected3)
		{
			this.DoWhenSelected();
		}
		else if (isSelected2 && !isSelected3)
		{
			this.DoWhenUnselected();
		}
		this.Refresh();
	}

	/// <summary>
	/// Clicking a node that is already selected does nothing, so no click sound plays.
	/// </summary>
	private void OnClick()
	{
		if (!this.m_isSelected)
		{
			this.SelectThis();
		}
	}

	private void SelectThis()
	{
		if (this.m_manager != null)
		{
			SoundMgr.PlayClickButtonSound();
			this.SelectedThis();
		}
	}

	public void SelectedThis()
	{
		if (this.m_manager != null)
		{
			this.m_manager.SetCurrentItem(this);
		}
	}

	private void ShowUISelected()
	{
		this.uiSelected.gameObject.SetActive(this.m_isSelected);
	}

	private void DoWhenSelected()
	{
		this.m_manager.RefreshSkillDetail(this);
	}

	private void DoWhenUnselected()
	{
	}

	private void DoWhenClicked()
	{
	}

	public void UpdateUIIcon()
	{
		SkillNodeEffect byId = this.m_manager.SkillTree.NodeEffectMgr.GetById(this.m_node.nodeId);
		string icon = byId.GetIcon();
		if (!string.IsNullOrEmpty(icon))
		{
			this.uiIcon.spriteName = icon;
		}
	}

	private void SetLinkState(string linkSprite, string bgSprite)
	{
		// Passes id 0 as no particular parent; with a single parent, the id is never consulted.
		this.SetLinkState(linkSprite, bgSprite, 0);
	}

	private void SetLinkState(string linkSprite, string bgSprite, int nodeId)
	{
		this.uiBg.spriteName = bgSprite;
		if (this.nodeParents == null || this.nodeParents.Length == 0)
		{
			return;
		}
		UISprite uISprite = null;
		if (this.nodeParents.Length == 1)
		{
			uISprite = this.nodeParents[0].linksprite;
		}
		else
		{
			// With several parents, only the link whose parent's node id matches is recoloured; if
			// no parent matches, no link changes.
			foreach (SkillNodeParent skillNodeParent in this.nodeParents)
			{
				if (skillNodeParent.parentNode.Node.nodeId == nodeId)
				{
					uISprite = skillNodeParent.linksprite;
					break;
				}
			}
		}
		if (uISprite != null)
		{
			uISprite.spriteName = linkSprite;
		}
	}

	private void HandleonSkillTreeAddPointResult(ErrorCode code, int characterId, int skillNodeId)
	{
		// Ignores results for other node ids and failed results; the character id is not checked.
		if (this.m_node == null || this.m_node.nodeId != skillNodeId)
		{
			return;
		}
		if (code != ErrorCode.SUCCESS)
		{
			return;
		}
		ScreenSkillEuiped.Instance.ShowUnlockedEffect(this.uiIcon.gameObject);
	}
}

[Serializable]
public class SkillNodeParent
{
	public UISkillNode parentNode;

	public UISprite linksprite;
}
