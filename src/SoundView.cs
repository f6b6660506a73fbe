/*
 * Entity view of sounds that declares no components for engines to read.
 */
using Svelto.ECS;

internal sealed class SoundView : EntityView
{
}
