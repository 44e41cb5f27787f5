/*
 * Parses a node's unlock rules: a ';'-separated list of prerequisite node ids and an optional
 * amplify node id, where an empty field becomes 0.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using FileHelpers;

[IgnoreFirst]
[DelimitedRecord(",")]
[IgnoreEmptyLines]
public class SkillNodeRequirementEntry
{
    public int nodeId;
    public string preRequisiteNodeIds;
    [FieldNullValue(typeof(int), "0")]
    public int amplifyNodeId;
}

public class SkillNodeRequirement
{
    public SkillNodeRequirement(SkillNodeRequirementEntry entry)
    {
        nodeId = entry.nodeId;
        preRequisiteNodeIds = ParsePreRequisiteNodeIds(entry.preRequisiteNodeIds);
        amplifyNodeId = entry.amplifyNodeId;
    }

    private static List<int> ParsePreRequisiteNodeIds(string str)
    {
        if (string.IsNullOrEmpty(str))
        {
            return new List<int>();
        }
        List<int> result = new List<int>();
        // "3;7" gives [3, 7]. A piece that is not an integer, such as the empty piece left by a
        // trailing ';', makes int.Parse throw a FormatException and aborts the whole Load.
        string[] splits = str.Split(new char[] { ';' });
        foreach (string s in splits)
        {
            int id = int.Parse(s);
            result.Add(id);
        }
        return result;
    }

    public readonly int nodeId;
    public readonly List<int> preRequisiteNodeIds;
    public readonly int amplifyNodeId;
}
