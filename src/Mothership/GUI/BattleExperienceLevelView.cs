using UnityEngine;

namespace Mothership.GUI
{
	/// <summary>
	/// The player's level on the battle experience panel: its presenter shows the level and the
	/// levels gained from the battle's experience.
	/// </summary>
	internal sealed class BattleExperienceLevelView : MonoBehaviour
	{
		internal sealed class LevelPresenter
		{
			readonly BattleExperienceLevelView _view;

			internal LevelPresenter(BattleExperienceLevelView view)
			{
				_view = view;
			}

			internal void ShowLevels(ExperienceContext context)
			{
				_view.levelLabel.text = context.GetValue(ExperienceKind.LEVEL).ToString();
				_view.levelsGainedLabel.text = context.GetValue(ExperienceKind.LEVELS_GAINED).ToString();
			}
		}

		[SerializeField] UILabel levelLabel;
		[SerializeField] UILabel levelsGainedLabel;

		LevelPresenter _presenter;

		internal LevelPresenter presenter
		{
			get
			{
				if (_presenter == null)
				{
					_presenter = new LevelPresenter(this);
				}
				return _presenter;
			}
		}
	}
}
