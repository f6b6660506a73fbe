/*
 * Entity view exposing one counter component to querying engines.
 */
using SinglePlayerCampaign.Simulation.Components;
using Svelto.ECS;

sealed class CounterEntityView: EntityView
{
  public ICounterComponent counterComponent;
}
