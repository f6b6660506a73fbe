/*
 * An entity view that declares no members of its own.
 */
using Svelto.ECS;

internal sealed class OwnershipView : EntityView
{
}
