/// <summary>
/// Tells listeners the robot info changed; atjt is the new info, or null when there is none.
/// </summary>
internal struct RobotInfoEvent
{
    public readonly object atjt;

    public RobotInfoEvent(object robotInfo)
    {
        atjt = robotInfo;
    }
}
