/*
 * A Svelto ECS engine with no members, no fields and no behaviour of its own.
 */
using Svelto.ECS;

internal sealed class bfx : IEngine
{
}
