/// <summary>
/// The answer of its request.
/// </summary>
internal sealed class PrebuiltRobotsDependency
{
}
