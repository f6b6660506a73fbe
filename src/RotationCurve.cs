/// <summary>
/// How a part turns over its motion.
/// </summary>
internal class RotationCurve
{
}
