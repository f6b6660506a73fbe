/*
 * A sealed engine class whose body declares no members.
 */
using Svelto.ECS;

internal sealed class ago : IEngine
{
}
