/*
 * A Svelto ECS engine with no fields or members of its own.
 */
using Svelto.ECS;

internal sealed class gt : IEngine
{
}
