/*
 * Static rules that decide whether a defender's dodge, block or deflect direction answers a given
 * attack direction. Dodge and block compare a left, right or center choice against the compass
 * side of the attack. Deflect looks the attack up in a fixed table of accepted directions.
 * GetCorrectDodgeDirection picks a dodge side for an attack, falling back to a random side.
 */
using UnityEngine;
using System;

public class DirectionHelper {
    /// <summary>
    /// Each table lists the deflect directions accepted against one attack direction. A cardinal
    /// attack accepts only its opposite. A diagonal attack accepts the five compass points other
    /// than itself and its two neighbours, and Straight accepts only Straight.
    /// </summary>
    private static AttackDirection[] DEFLECT_DIRECTIONS_E = { AttackDirection.W };
    private static AttackDirection[] DEFLECT_DIRECTIONS_SE = { AttackDirection.SW, AttackDirection.W, AttackDirection.NW, AttackDirection.N, AttackDirection.NE };
    private static AttackDirection[] DEFLECT_DIRECTIONS_S = { AttackDirection.N };
    private static AttackDirection[] DEFLECT_DIRECTIONS_SW = { AttackDirection.E, AttackDirection.SE, AttackDirection.NW,AttackDirection.N, AttackDirection.NE };
    private static AttackDirection[] DEFLECT_DIRECTIONS_W = { AttackDirection.E };
    private static AttackDirection[] DEFLECT_DIRECTIONS_NW = { AttackDirection.E, AttackDirection.SE, AttackDirection.S, AttackDirection.SW, AttackDirection.NE };
    private static AttackDirection[] DEFLECT_DIRECTIONS_N = { AttackDirection.S };
    private static AttackDirection[] DEFLECT_DIRECTIONS_NE = { AttackDirection.SE, AttackDirection.S, AttackDirection.SW, AttackDirection.W, AttackDirection.NW };
    private static AttackDirection[] DEFLECT_DIRECTIONS_F = { AttackDirection.Straight };

	/// <summary>
	/// Left fails only against W, NW and SW, and Right fails only against E, NE and SE. Center
	/// succeeds only against W or E. Example: an NW attack fails a Left dodge and passes a Right
	/// one.
	/// </summary>
	public static bool IsDodgeDirectionCorrect(AnimationController.DefendDirection dodgingDirection, AttackDirection attackDirection) {
        switch (dodgingDirection) {
            case AnimationController.DefendDirection.Left:
                return !(attackDirection == AttackDirection.W || attackDirection == AttackDirection.NW || attackDirection == AttackDirection.SW);
            case AnimationController.DefendDirection.Right:
                return !(attackDirection == AttackDirection.E || attackDirection == AttackDirection.NE || attackDirection == AttackDirection.SE);
            case AnimationController.DefendDirection.Center:
                return attackDirection == AttackDirection.W || attackDirection == AttackDirection.E;
            default:
                return false;
        }
    }

    /// <summary>
    /// W maps to Left and E maps to Right. Every other direction gets a random side.
    /// </summary>
    public static AnimationController.DefendDirection GetCorrectDodgeDirection(AttackDirection attackDirection) {
        switch (attackDirection) {
            case AttackDirection.W:
                return AnimationController.DefendDirection.Left;
            case AttackDirection.E:
                return AnimationController.DefendDirection.Right;
            default:
                // Random.value lies in [0, 1]; above 0.5 gives Left, otherwise Right, so each side
                // comes up about half the time.
                return UnityEngine.Random.value > 0.5f ? AnimationController.DefendDirection.Left : AnimationController.DefendDirection.Right;
        }
    }

    /// <summary>
    /// Left blocks E, NE and SE, and Right blocks W, NW and SW. Center blocks N, S and Straight.
    /// Example: an SE attack is blocked by Left and not by Center.
    /// </summary>
    public static bool IsBlockDirectionCorrect(AnimationController.DefendDirection blockDirection, AttackDirection attackDirection) {
        switch (blockDirection) {
            case AnimationController.DefendDirection.Left:
                return attackDirection == AttackDirection.E || attackDirection == AttackDirection.NE || attackDirection == AttackDirection.SE;
            case AnimationController.DefendDirection.Right:
                return attackDirection == AttackDirection.W || attackDirection == AttackDirection.NW || attackDirection == AttackDirection.SW;
            case AnimationController.DefendDirection.Center:
                return attackDirection == AttackDirection.N || attackDirection == AttackDirection.S || attackDirection == AttackDirection.Straight;
            default:
                return false;
        }
    }

    /// <summary>
    /// Example: an SE attack deflected toward N is accepted because N is in the SE table, while E
    /// is rejected.
    /// </summary>
    public static bool IsDeflectDirectionCorrect(AttackDirection attackDirection, AttackDirection deflectDirection) {
        AttackDirection[] from = null;

        switch (attackDirection) {
            case AttackDirection.E:
                from = DEFLECT_DIRECTIONS_E;
                break;
            case AttackDirection.SE:
                from = DEFLECT_DIRECTIONS_SE;
                break;
            case AttackDirection.S:
                from = DEFLECT_DIRECTIONS_S;
                break;
            case AttackDirection.SW:
                from = DEFLECT_DIRECTIONS_SW;
                break;
            case AttackDirection.W:
                from = DEFLECT_DIRECTIONS_W;
                break;
            case AttackDirection.NW:
                from = DEFLECT_DIRECTIONS_NW;
                break;
            case AttackDirection.N:
                from = DEFLECT_DIRECTIONS_N;
                break;
            case AttackDirection.NE:
                from = DEFLECT_DIRECTIONS_NE;
                break;
            case AttackDirection.Straight:
                from = DEFLECT_DIRECTIONS_F;
                break;
            // Any attack direction without a table fails the deflect.
            default:
                return false;
        }
        return HasDirection(from, deflectDirection);
    }

    /// <summary>
    /// A linear scan of the array; a null array makes Array.Exists throw.
    /// </summary>
    public static bool HasDirection(AttackDirection[] directions, AttackDirection direction) {
        return Array.Exists(directions, r => r == direction);
    }
}
