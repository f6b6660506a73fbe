/*
 * An entity view in the Allegiance namespace that declares no component fields.
 */
using Svelto.ECS;

namespace Allegiance
{
    internal sealed class StatusView : EntityView
    {
    }
}
