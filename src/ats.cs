/*
 * An engine marker type that declares no fields or methods.
 */
using Svelto.ECS;

internal sealed class ats : IEngine
{
}
