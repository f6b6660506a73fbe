/*
 * Entity view that bundles four public component fields for a Svelto.ECS entity.
 */
using Simulation.Hardware;
using Svelto.ECS;

internal sealed class CustomGameScreenView : EntityView
{
	public HealthComponent GameScreenComponent;

	public IRigidBodyComponent RigidBodyComponent;

	public ajw ScreenStateComponent;

	public IEffectPrefabs EffectPrefabs;
}
