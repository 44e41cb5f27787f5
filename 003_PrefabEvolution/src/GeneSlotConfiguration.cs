/*
 * Asset data pairing gene slots with attack steps. GetCfg returns the first stepModify entry whose
 * slot's integer value equals the argument, so GetCfg(0) matches GeneSlot1; when no entry matches,
 * it returns null.
 */
using UnityEngine;
using System;

public class GeneSlotConfiguration : ScriptableObject
{
    [Serializable]
    public class GeneSlotCfg
    {
        public AttackStep step;
        public GeneSlotNumber number;
    }

    public enum AttackStep
    {
        Step1 = 0,
        Step2 = 1,
        Step3 = 2,
    }

    public enum GeneSlotNumber
    {
        GeneSlot1 = 0,
        GeneSlot2 = 1,
        GeneSlot3 = 2,
        GeneSlot4 = 3,
        GeneSlot5 = 4,
        GeneSlot6 = 5,
        GeneSlot7 = 6,
        GeneSlot8 = 7,
        GeneSlot9 = 8,
    }

	public GeneSlotCfg[] stepModify;

    public GeneSlotCfg GetCfg(int number)
    {
        foreach (var cfg in stepModify)
        {
            // Values start at 0, so slot numbers here are zero-based.
            if (number == (int)cfg.number)
            {
                return cfg;
            }
        }
        return null;
    }
}
