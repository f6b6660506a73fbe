using UnityEngine;

namespace Mothership.RobotConfiguration
{
	/// <summary>
	/// On the robot configuration lists: the item template of each list and the parent the items
	/// go under, set in the inspector.
	/// </summary>
	internal sealed class RobotConfigListDisplayImplementor : MonoBehaviour, IRobotConfigListDisplayComponent
	{
		[SerializeField] GameObject _mothershipBaylistItemTemplate;
		[SerializeField] GameObject _spawnEffectslistItemTemplate;
		[SerializeField] GameObject _deathEffectslistItemTemplate;
		[SerializeField] Transform _listParent;

		public GameObject mothershipBaylistItemTemplateGO
		{
			get { return _mothershipBaylistItemTemplate; }
		}

		public GameObject spawnEffectslistItemTemplateGO
		{
			get { return _spawnEffectslistItemTemplate; }
		}

		public GameObject deathEffectslistItemTemplateGO
		{
			get { return _deathEffectslistItemTemplate; }
		}

		public Transform listParentTransform
		{
			get { return _listParent; }
		}
	}
}
