/*
 * Defines the string names that GetButton(string) recognises: eight stick directions and two
 * camera rotations, matched by value in ControllerMgr and IOSController.
 */
using UnityEngine;

public class GameButtons 
{
    public const string DIRECTION_E  = "DirectionEast";
    public const string DIRECTION_SE = "DirectionSouthEast";
    public const string DIRECTION_S  = "DirectionSouth";
    public const string DIRECTION_SW = "DirectionSouthWest";
    public const string DIRECTION_W  = "DirectionWest";
    public const string DIRECTION_NW = "DirectionNorthWest";
    public const string DIRECTION_N  = "DirectionNorth";
    public const string DIRECTION_NE = "DirectionNorthEast";
    
    public const string CONTEXT_SENSITIVE_ATTACK = "ContextSensitiveAttack";
    
    public const string CAMERA_ROTATE_CLOCKWISE = "CameraRotateClockwise";
    public const string CAMERA_ROTATE_ANTICLOCKWISE = "CameraRotateAnticlockwise";
}
