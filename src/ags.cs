/*
 * A Svelto engine type that adds no members beyond the IEngine marker.
 */
using Svelto.ECS;

internal sealed class ags : IEngine
{
}
