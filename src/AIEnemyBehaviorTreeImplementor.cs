using BehaviorDesigner.Runtime;
using UnityEngine;

/// <summary>
/// Gives an AI machine's behaviour tree (found on its object) to the entity, with the weapon
/// raycast set as a tree variable.
/// </summary>
internal sealed class AIEnemyBehaviorTreeImplementor : MonoBehaviour, IBehaviorTreeComponent
{
	BehaviorTree _behaviorTree;

	public BehaviorTree aiAgentBehaviorTree
	{
		get { return _behaviorTree; }
	}

	/// <summary>
	/// The spawn loads the tree while the machine is still deactivated, so inactive objects are
	/// searched too.
	/// </summary>
	public void LoadData()
	{
		_behaviorTree = gameObject.GetComponentInChildren<BehaviorTree>(true);
	}

	public void SetBehaviorGlobalVariables(WeaponRaycast raycast)
	{
		if (_behaviorTree != null)
			_behaviorTree.SetVariableValue("WeaponRaycast", raycast);
	}
}
