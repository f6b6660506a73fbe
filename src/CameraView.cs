/*
 * An entity view that declares no fields or members of its own.
 */
using Svelto.ECS;

internal sealed class CameraView : EntityView
{
}
