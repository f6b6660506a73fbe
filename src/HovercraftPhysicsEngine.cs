/*
 * A physics engine with no fields or methods of its own.
 */
using Svelto.ECS;

internal sealed class HovercraftPhysicsEngine : IEngine
{
}
