/*
 * A Svelto ECS engine with no members, no fields and no per-frame work.
 */
using Svelto.ECS;

internal sealed class bdd : IEngine
{
}
