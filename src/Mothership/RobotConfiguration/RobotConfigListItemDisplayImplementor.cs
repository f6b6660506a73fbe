using UnityEngine;

namespace Mothership.RobotConfiguration
{
	/// <summary>
	/// One item of a robot configuration list: the cosmetic's name and whether its icon shows.
	/// </summary>
	internal sealed class RobotConfigListItemDisplayImplementor : MonoBehaviour
	{
		[SerializeField] UILabel nameLabel;
		[SerializeField] GameObject icon;

		internal RobotConfigCosmeticCategories.RobotConfigCategory category { get; private set; }

		internal void Initialise(RobotConfigCosmeticCategories.RobotConfigCategory robotConfigCategory, bool isIconVisible)
		{
			category = robotConfigCategory;
			nameLabel.text = StringTableBase<StringTable>.Instance.GetString(robotConfigCategory.name);
			icon.SetActive(isIconVisible);
		}
	}
}
