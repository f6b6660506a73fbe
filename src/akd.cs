/*
 * An engine type that implements IEngine and declares no members.
 */
using Svelto.ECS;

internal sealed class akd : IEngine
{
}
