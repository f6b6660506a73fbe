/*
 * A Svelto ECS engine with no members, no fields and no behaviour.
 */
using Svelto.ECS;

internal sealed class cfj : IEngine
{
}
