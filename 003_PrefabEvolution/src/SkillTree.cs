/*
 * Builds the player's skill tree from the three loaded tables: one node per effect row, with lock
 * state derived from the requirement rows. SetData copies saved node levels and the skill point
 * total in, then recomputes which inactive nodes are locked; ToBuilder writes the same state back
 * out. Query methods select nodes by research type and minimum level, pass the matches together
 * with the ids those matches name as amplify nodes to ListUtil.Sub, and can wrap the results as
 * Skill objects with their prototypes.
 */
using UnityEngine;
using System.Collections.Generic;

public class SkillTree
{
    public SkillTree(SkillNodeNeighborMgr nodeNeighborMgr, SkillNodeRequirementMgr nodeRequirementMgr, SkillNodeEffectMgr nodeEffectMgr)
    {
        // The effect manager must already be loaded. Its node ids are deduplicated, so
        // Dictionary.Add cannot throw here, and each new node starts with data 0 (unlocked) until
        // SetData runs.
        m_nodeDict = new Dictionary<int, SkillNode>();
        m_nodeList = new List<SkillNode>();

        for (int i = 0; i < nodeEffectMgr.Count; i++)
        {
            SkillNodeEffect effect = nodeEffectMgr.GetByIndex(i);
            int id = effect.nodeId;
            SkillNode node = new SkillNode(id);
            m_nodeDict.Add(id, node);
            m_nodeList.Add(node);
        }

        m_nodeNeighborMgr = nodeNeighborMgr;
        m_nodeRequirementMgr = nodeRequirementMgr;
        m_nodeEffectMgr = nodeEffectMgr;
    }

    public void SetData(com.belnera.smash.proto.SkillTreeData skillTreeData)
    {
        if (skillTreeData == null)
        {
            CLog.LogError("skillTreeData is null!");
            return;
        }

        // Saved entries whose ids are not in the effect table are skipped, and nodes missing from
        // the save keep their current data.
        foreach (com.belnera.smash.proto.SkillNodeData nodeData in skillTreeData.nodeDatas)
        {
            SkillNode node = this.GetNodeById(nodeData.nodeId);
            if (node == null)
            {
                continue;
            }
            node.SetData(nodeData);
        }
        m_skillPoint = skillTreeData.skillPoint;
        // Levels must be applied before this recalculation, because locking reads whether
        // prerequisites are active. The order of the pass does not matter, since UpdateNode never
        // changes whether any node is active.
        UpdateAllNodes();
    }

    public com.belnera.smash.proto.SkillTreeData ToBuilder()
    {
        com.belnera.smash.proto.SkillTreeData skillTreeData = new com.belnera.smash.proto.SkillTreeData();
        foreach (SkillNode node in m_nodeList)
        {
            com.belnera.smash.proto.SkillNodeData nodeData = node.ToBuilder();
            skillTreeData.nodeDatas.Add(nodeData);
        }
        skillTreeData.skillPoint = m_skillPoint;
        return skillTreeData;
    }

    public SkillNode GetNodeById(int nodeId)
    {
        SkillNode node = null;
        m_nodeDict.TryGetValue(nodeId, out node);
        return node;
    }

    public SkillNode GetNodeByIndex(int index)
    {
        if (index < 0 || index >= this.NodeCount)
        {
            return null;
        }
        return m_nodeList[index];
    }

    /// <summary>
    /// Only an unlocked node (data 0) passes, and only while at least one skill point remains.
    /// Active nodes are rejected whatever their level, so this check never passes for a node at
    /// level 1 or more.
    /// </summary>
    public bool CanUpgrade(SkillNode node)
    {
        if (m_skillPoint <= 0)
        {
            return false;
        }

        if (node == null)
        {
            return false;
        }

        if (node.IsLocked())
        {
            return false;
        }

        if (node.IsActive())
        {
            return false;
        }

        return true;
    }

    private void UpdateAllNodes()
    {
        foreach (SkillNode node in this.m_nodeList)
        {
            this.UpdateNode(node);
        }
    }

    public void UpdateNode(SkillNode node)
    {
        // Active nodes keep their level and are never relocked.
        if (node.IsActive())
        {
            return;
        }

        SkillNodeRequirement requirement = this.NodeRequirementMgr.GetById(node.nodeId);
        if (requirement == null)
        {
            node.SetUnlocked();
            return;
        }

        // One satisfied prerequisite is enough: a node unlocks when any listed id is active or is
        // missing from the tree. With prerequisites [3, 7] and only 7 active, the node unlocks;
        // with an empty list it stays locked.
        bool isUnlocked = false;
        foreach (int id in requirement.preRequisiteNodeIds)
        {
            SkillNode n = this.GetNodeById(id);
            if (n == null)
            {
                isUnlocked = true;
                break;
            }

            if (n.IsActive())
            {
                isUnlocked = true;
                break;
            }
        }

        if (isUnlocked)
        {
            node.SetUnlocked();
        }
        else
        {
            node.SetLocked();
        }
    }

    public int NodeCount
    {
        get
        {
            return m_nodeList.Count;
        }
    }

    public SkillNodeNeighborMgr NodeNeighborMgr
    {
        get
        {
            return m_nodeNeighborMgr;
        }
    }

    public SkillNodeRequirementMgr NodeRequirementMgr
    {
        get
        {
            return m_nodeRequirementMgr;
        }
    }

    public SkillNodeEffectMgr NodeEffectMgr
    {
        get
        {
            return m_nodeEffectMgr;
        }
    }

    public int SkillPoint
    {
        get
        {
            return m_skillPoint;
        }
    }

    public Skill GetSkill(int nodeId) 
    {
        SkillNode node = GetNodeById(nodeId);
        if (node == null) 
        {
            return null;
        }

        SkillNodeEffect nodeEffect = m_nodeEffectMgr.GetById(nodeId);
        if (nodeEffect == null)
        {
            return null;
        }

        DataPrototype prototype = nodeEffect.GetSkillPrototype();
        // Level is the raw node data, so a locked node yields a Skill at level -1 and an unlocked
        // one a Skill at level 0.
        return new Skill(prototype, nodeEffect.rtype)
        {
            Level = node.data
        };
    }

    public List<Skill> GetActiveSkills(com.belnera.smash.proto.ResearchType type)
    {
        return this.GetSkills(type, 1);
    }

    public List<Skill> GetSkills(com.belnera.smash.proto.ResearchType type, int minLevel)
    {
        // Every id returned here has both a node and an effect row, so GetSkill does not return
        // null inside this loop.
        List<int> nodeIds = this.GetNodeIds(type, minLevel);
        List<Skill> skills = new List<Skill>();
        foreach (int nodeId in nodeIds) 
        {
            Skill skill = GetSkill(nodeId);
            skills.Add(skill);
        }
        return skills;
    }

    public int GetSkillCount(com.belnera.smash.proto.ResearchType type, int minLevel)
    {
        List<int> nodeIds = this.GetNodeIds(type, minLevel);
        return nodeIds.Count;
    }

    public int GetActiveSkillCount(com.belnera.smash.proto.ResearchType type)
    {
        return this.GetSkillCount(type, 1);
    }

    public bool HasSkill(com.belnera.smash.proto.ResearchType type, int minLevel)
    {
        int count = GetSkillCount(type, minLevel);
        return (count > 0 ? true : false);
    }

    public bool HasActiveSkill(com.belnera.smash.proto.ResearchType type)
    {
        return this.HasSkill(type, 1);
    }

    // 获取当前已激活的技能的id
    public List<int> GetActiveNodeIds(com.belnera.smash.proto.ResearchType type)
    {
        return GetNodeIds(type, 1);
    }

    // 获取满足以下要求的技能的id
    // 1. type 相符
    // 2. 技能等级 >= minLevel
    public List<int> GetNodeIds(com.belnera.smash.proto.ResearchType type, int minLevel)
    {
        List<int> nodeIds = new List<int>();
        List<int> amplifiedNodeIds = new List<int>();
        foreach (SkillNode node in m_nodeList)
        {
            if (node.data < minLevel)
            {
                continue;
            }

            SkillNodeEffect effect = this.m_nodeEffectMgr.GetById(node.nodeId);
            if (effect == null) 
            {
                continue;
            }

            if (effect.rtype != type)
            {
                continue;
            }
            nodeIds.Add(node.nodeId);

            // For each match, the node named by its amplify id is collected. An amplify id of 0,
            // or any id without a node, adds nothing.
            SkillNodeRequirement requirement = this.m_nodeRequirementMgr.GetById(node.nodeId);
            if (requirement == null) 
            {
                continue;
            }

            SkillNode amplifyNode = this.GetNodeById(requirement.amplifyNodeId);
            if (amplifyNode == null)
            {
                continue;
            }
            amplifiedNodeIds.Add(amplifyNode.nodeId);
        }
        // Example: if nodes 4 and 9 match and node 4 names 9 as its amplify id, then [4, 9] and
        // [9] are passed to ListUtil.Sub.
        List<int> result = ListUtil.Sub(nodeIds, amplifiedNodeIds);
        return result;
    }

    /// <summary>
    /// Three nodes with data 1, 0 and -1 and 2 skill points give "NodeDatas: 1 0 -1 SkillPoint: 2";
    /// node ids are not printed.
    /// </summary>
    public static string SkillTreeDataToString(com.belnera.smash.proto.SkillTreeData skillTreeData)
    {
        System.Text.StringBuilder builder = new System.Text.StringBuilder();
        builder.Append("NodeDatas: ");
        foreach (com.belnera.smash.proto.SkillNodeData nodeData in skillTreeData.nodeDatas)
        {
            builder.Append(nodeData.data);
            builder.Append(" ");
        }
        builder.Append("SkillPoint: ");
        builder.Append(skillTreeData.skillPoint);
        return builder.ToString();
    }

    private Dictionary<int, SkillNode> m_nodeDict;
    private List<SkillNode> m_nodeList;
    private SkillNodeNeighborMgr m_nodeNeighborMgr;
    private SkillNodeRequirementMgr m_nodeRequirementMgr;
    private SkillNodeEffectMgr m_nodeEffectMgr;
    private int m_skillPoint;
}
