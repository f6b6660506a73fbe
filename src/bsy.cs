/*
 * A Svelto ECS engine that declares no members, so it adds no behaviour.
 */
using Svelto.ECS;

internal sealed class bsy : IEngine
{
}
