/*
 * An entity view declaring no component fields of its own.
 */
using Svelto.ECS;

internal sealed class AudioView : EntityView
{
}
