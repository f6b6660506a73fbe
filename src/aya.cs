/*
 * An IEngine implementation with no state and no methods.
 */
using Svelto.ECS;

internal sealed class aya : IEngine
{
}
