/*
 * A Svelto ECS engine that declares no members and does no work.
 */
using Svelto.ECS;

internal sealed class bpk : IEngine
{
}
