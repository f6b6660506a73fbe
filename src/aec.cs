/*
 * Marks itself a Svelto ECS engine through IEngine and declares nothing further.
 */
using Svelto.ECS;

internal sealed class aec : IEngine
{
}
