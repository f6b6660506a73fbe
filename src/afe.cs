/*
 * An IEngine implementation with no fields, constructor arguments or methods.
 */
using Svelto.ECS;

internal sealed class afe : IEngine
{
}
