/*
 * Serializable pair of a text description and a pitch value.
 */
using System;

[Serializable]
public class PitchCfg
{
    public string description;
    public float pitch;
}
