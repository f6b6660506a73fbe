/*
 * A Svelto ECS engine that declares no fields, methods or callbacks of its own.
 */
using Svelto.ECS;

internal sealed class bie : IEngine
{
}
