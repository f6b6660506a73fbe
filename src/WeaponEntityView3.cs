/*
 * Entity view gathering fourteen component references that engines query together as one weapon
 * entity.
 */
using Svelto.ECS;

sealed class WeaponEntityView3: EntityView
{
  /// <summary>
  /// Field names do not match their types, e.g. health holds an OwnerComponent, so locate
  /// components by type.
  /// </summary>
  public OwnerComponent health;
  public CubeComponent2 movementComponent;
  public qm weaponComponent;
  public efp inputComponent;
  public Trajectory teamComponent;
  public IDamageModifiers ammoComponent;
  public ProjectileParams shieldComponent;
  public Lifetime cameraComponent;
  public WeaponRange audioComponent;
  public ProjectileLifecycle effectsComponent;
  public heg animationComponent;
  public gks physicsComponent;
  public HitDispatchers stateComponent;
  public IIsLocalComponent visualComponent;
}
