/// <summary>
/// Components of the player and screen entity views: team, weapon order, selection, exit
/// dispatcher and the target a force field holds.
/// </summary>
internal interface IVisualTeamComponent
{
	TeamColor visualTeam { get; set; }
}

internal interface IWeaponOrderSimulationHolder
{
	Services.Simulation.WeaponOrderSimulation GetWeaponOrderSimulation();
}

internal interface ftu
{
}

internal interface dfd
{
}

internal interface brj
{
}

internal interface IExitDispatcherComponent
{
	Svelto.ECS.Legacy.Dispatcher<IExitDispatcherComponent, int> ExitDispatcher();
}

internal interface IForceFieldTargetComponent
{
	bool HasTarget();
	void SetHasTarget(bool hasTarget);
	int GetTargetId();
	void SetTargetId(int targetId);
	void SetTargetTeam(int targetTeam);
	void SetTargetType(Simulation.Hardware.Weapons.TargetType targetType);
	void SetTargetTransform(UnityEngine.Transform targetTransform);
	void SetHitPoint(UnityEngine.Vector3 hitPoint);
	Svelto.DataStructures.FasterList<UnityEngine.Collider> Colliders();
}

internal interface IIsSelectedComponent
{
	bool selected { get; }
}
