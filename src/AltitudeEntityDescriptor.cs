using Svelto.DataStructures;
using Svelto.ECS;

/// <summary>
/// Describes an entity built from AltitudeEntityView.
/// </summary>
sealed class AltitudeEntityDescriptor : GenericEntityDescriptor<AltitudeEntityView> {}

/// <summary>
/// Holds the altitude visibility state and the paired display state for one entity.
/// </summary>
sealed class AltitudeEntityView: EntityView
{
  public IVisibilityState altitudeComponent;
  public IBoolPairState displayComponent;
}
