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

		internal fvh.fvj category { get; private set; }

		internal void Initialise(fvh.fvj robotConfigCategory, bool isIconVisible)
		{
			category = robotConfigCategory;
			nameLabel.text = StringTableBase<StringTable>.Instance.GetString(robotConfigCategory.ayfl);
			icon.SetActive(isIconVisible);
		}
	}
}
