/// <summary>
/// What each controller input does in the game, as the AbstractController button id that reports
/// it (the ids FightStageController and ControllerMgr read).
/// </summary>
public enum ControllerBtnId
{
    BLOCK = AbstractController.BUTTON_A,
    CONTEXTSENSITIVE_ATTACK = AbstractController.BUTTON_B,
    SPECIALATTACK_LAUNCH = AbstractController.BUTTON_Y,
    HEAVY_ATTACK = AbstractController.BUTTON_X,

    DIRECTION_DOWN = AbstractController.BUTTON_DOWN,
    DIRECTION_UP = AbstractController.BUTTON_UP,
    DIRECTION_LEFT = AbstractController.BUTTON_LEFT,
    DIRECTION_RIGHT = AbstractController.BUTTON_RIGHT,

    DODGE_LEFT = AbstractController.BUTTON_L1,
    BACK_QUEUE = AbstractController.BUTTON_L2,
    DODGE_RIGHT = AbstractController.BUTTON_R1,
    FORWARD_QUEUE = AbstractController.BUTTON_R2,

    // left stick
    DIRECTION_NORTH = AbstractController.BUTTON_ANALOG_LEFT_UP,
    DIRECTION_SOUTH = AbstractController.BUTTON_ANALOG_LEFT_DOWN,
    DIRECTION_WEST = AbstractController.BUTTON_ANALOG_LEFT_LEFT,
    DIRECTION_EAST = AbstractController.BUTTON_ANALOG_LEFT_RIGHT,

    // right stick: the diagonals
    DIRECTION_NORTH_WEST = AbstractController.BUTTON_ANALOG_RIGHT_UP,
    DIRECTION_SOUTH_WEST = AbstractController.BUTTON_ANALOG_RIGHT_DOWN,
    DIRECTION_NORTH_EAST = AbstractController.BUTTON_ANALOG_RIGHT_LEFT,
    DIRECTION_SOUTH_EAST = AbstractController.BUTTON_ANALOG_RIGHT_RIGHT,

    // the back key
    SMASH_ITEM = AbstractController.BUTTON_BACK,
    PAUSE = AbstractController.BUTTON_START,

    CAMERA_ROTATE_CLOCKWISE = AbstractController.BUTTON_ROTATE_CLOCKWISE,
    CAMERA_ROTATE_ANTICLOCKWISE = AbstractController.BUTTON_ROTATE_ANTICLOCKWISE,
}
