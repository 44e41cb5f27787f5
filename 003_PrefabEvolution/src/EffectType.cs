/*
 * Visual effect event kinds, effect sources, and play modes by count, duration or loop.
 */
using UnityEngine;
public enum EffectEventType
{
    CREATE_FX=0,
    DELETE_FX_BY_FXID,
    DELETE_FX_BY_OBJ_FXNAME
}

public enum EffectType
{
    FXMAKER=0,
    TRAIL,
}

public enum EffectPlayType
{
    COUNT =0,
    DURATION,
    LOOP
}
