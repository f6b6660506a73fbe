/*
 * A Svelto ECS engine that declares no members, so registering it adds no behaviour.
 */
using Svelto.ECS;

internal sealed class bei : IEngine
{
}
