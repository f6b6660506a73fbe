/*
 * A Svelto ECS engine with no fields, methods or callbacks of its own.
 */
using Svelto.ECS;

internal sealed class bql : IEngine
{
}
