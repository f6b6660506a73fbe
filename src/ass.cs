/*
 * A sealed class that implements IEngine and declares nothing else.
 */
using Svelto.ECS;

internal sealed class ass : IEngine
{
}
