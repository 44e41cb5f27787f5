/*
 * Scene tags numbered from zero in an order unlike SceneDivision's, with OMEGA first and ALPHA
 * fourth.
 */
using UnityEngine;

public enum SceneTag
{
    OMEGA,
    GAMMA,
    BETA,
    ALPHA,
    DELTA
}
