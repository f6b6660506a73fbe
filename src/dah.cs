/*
 * A Svelto ECS engine with no members, so registering it adds no behaviour.
 */
using Svelto.ECS;

internal sealed class dah : IEngine
{
}
