/// <summary>
/// Named input actions used while editing a robot, covering rotating, nudging, mirroring, painting,
/// undo, purchases and quitting.
/// </summary>
public enum EditingInputAxis
{
    ROTATE_CUBE,
    QUIT,
    MIRROR_MODE,
    MOVE_MIRROR_LINE,
    NUDGE_ROBOT_X,
    NUDGE_ROBOT_Y,
    NUDGE_ROBOT_Z,
    MULTIPLIER,
    CUBE_MANIPULATOR,
    PAINT_APPLICATOR,
    CENTRE_ROBOT,
    PURCHASE_PREMIUM,
    PURCHASE_COSMETIC_CREDITS,
    TOGGLE_CENTER_OF_MASS,
    UNDO_LAST_ACTION,
    HIDEHUD_BUILDMODE,
    UPGRADE_BAY
}
