/*
 * Holds one tree node's save state in a single int: -1 is locked, 0 is unlocked but not taken, and
 * any positive value is active and doubles as the skill level. ToBuilder and SetData copy that int
 * to and from the proto record, and Upgrade from 0 makes the node active at level 1.
 */
using UnityEngine;

public class SkillNode
{
    public SkillNode(int nodeId)
    {
        this.nodeId = nodeId;
    }

    public void SetData(com.belnera.smash.proto.SkillNodeData nodeData)
    {
        this.data = nodeData.data;
    }

    public com.belnera.smash.proto.SkillNodeData ToBuilder()
    {
        return new com.belnera.smash.proto.SkillNodeData
        {
            nodeId = nodeId,
            data = this.data
        };
    }

    public void SetLocked()
    {
        this.data = -1;
    }

    public bool IsLocked()
    {
        return (this.data < 0) ? true : false;
    }

    public void SetUnlocked()
    {
        this.data = 0;
    }

    public bool IsUnlocked()
    {
        return (this.data == 0) ? true : false;
    }

    public void SetActive()
    {
        this.data = 1;
    }

    public bool IsActive()
    {
        return (this.data > 0) ? true : false;
    }

    public void Upgrade()
    {
        this.data++;
    }

    public int nodeId;
    public int data;
}
