/*
 * An entity view that declares no component fields at all.
 */
using Svelto.ECS;

internal sealed class TimerView : EntityView
{
}
