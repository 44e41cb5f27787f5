/*
 * Reads the grid layout of the skill tree, where each CSV row gives a node and the ids of its up,
 * down, left and right neighbours. An empty neighbour field becomes 0. GetNodeId also returns 0
 * for a Dir value outside the four cases, so 0 means there is no neighbour in that direction.
 */
using UnityEngine;
using FileHelpers;

/// <summary>
/// The first CSV line is skipped as a header, and blank lines are ignored.
/// </summary>
[IgnoreFirst]
[DelimitedRecord(",")]
[IgnoreEmptyLines]
public class SkillNodeNeighborEntry
{
    public int nodeId;
    [FieldNullValue(typeof(int), "0")]
    public int upNodeId;
    [FieldNullValue(typeof(int), "0")]
    public int downNodeId;
    [FieldNullValue(typeof(int), "0")]
    public int leftNodeId;
    [FieldNullValue(typeof(int), "0")]
    public int rightNodeId;
}

public class SkillNodeNeighbor
{

    public enum Dir
    {
        Up = 1,
        Down = 2,
        Left = 3,
        Right = 4,
    }

    public SkillNodeNeighbor(SkillNodeNeighborEntry entry)
    {
        nodeId = entry.nodeId;
        upNodeId = entry.upNodeId;
        downNodeId = entry.downNodeId;
        leftNodeId = entry.leftNodeId;
        rightNodeId = entry.rightNodeId;
    }

    public int GetNodeId(Dir dir)
    {
        int nId = 0;
        switch (dir)
        {
            case Dir.Up:
                nId = upNodeId;
                break;
            case Dir.Down:
                nId = downNodeId;
                break;
            case Dir.Left:
                nId = leftNodeId;
                break;
            case Dir.Right:
                nId = rightNodeId;
                break;
        }
        return nId;
    }

    public readonly int nodeId;
    public readonly int upNodeId;
    public readonly int downNodeId;
    public readonly int leftNodeId;
    public readonly int rightNodeId;
}
