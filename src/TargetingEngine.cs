/*
 * An entity engine with no members, so it handles nothing itself.
 */
using Svelto.ECS;

internal sealed class TargetingEngine : IEngine
{
}
