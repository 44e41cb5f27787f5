/*
 * Creates the two skill-tree configuration managers and loads their files into static fields;
 * LoadResources must run before either field is read, and calling it again replaces both.
 */
using UnityEngine;

public class InstanceMgr
{
    public static SkillNodeNeighborMgr skillNodeNeigborMgr;
    public static SkillNodeRequirementMgr skillNodeRequirementMgr;

    public static void LoadResources()
    {
        skillNodeNeigborMgr = new SkillNodeNeighborMgr();
        skillNodeNeigborMgr.Load("skilltrees", "skill_node_neighbor_cfg");
        skillNodeRequirementMgr = new SkillNodeRequirementMgr();
        skillNodeRequirementMgr.Load("skilltrees", "skill_node_requirement_cfg");
    }
}
