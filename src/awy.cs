/*
 * A Svelto engine type that declares no members of its own.
 */
using Svelto.ECS;

internal sealed class awy : IEngine
{
}
