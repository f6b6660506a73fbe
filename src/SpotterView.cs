/*
 * Entity view exposing only a spotter node component to engines.
 */
using Svelto.ECS;

sealed class SpotterView : EntityView
{
    public ISpotterNodeComponent spotterNode;
}
