/*
 * Svelto ECS entity view that groups a balloon's component with its hover probe, range state,
 * health and owner component.
 */
using Svelto.ECS;
using UnityEngine;

sealed class BalloonEntityView : EntityView {
	
    public Simulation.Hardware.Cosmetic.Balloon.IBalloonComponent Balloon;
    public HoverProbe Transform;
    public IRangeState Velocity;
    public HealthComponent Health;
    public OwnerComponent Owner;
}
