/// <summary>
/// Tells listeners the robot info changed; robotInfo is the new info, or null when there is none.
/// </summary>
internal struct RobotInfoEvent
{
    public readonly object robotInfo;

    public RobotInfoEvent(object robotInfo)
    {
        this.robotInfo = robotInfo;
    }
}
