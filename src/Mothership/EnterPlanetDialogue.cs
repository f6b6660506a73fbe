using Svelto.IoC;
using Svelto.Tasks;
using UnityEngine;

namespace Mothership
{
	/// <summary>
	/// The play screen's dialogue: one panel per screen category, the quick play and custom game
	/// buttons with their availability, and the back button. Injected from the garage's scene, it
	/// hands itself to the play screen's presenter, registers that screen and loads its game modes.
	/// </summary>
	internal sealed class EnterPlanetDialogue : MonoBehaviour, IInitialize
	{
		[Inject] internal EnterPlanetPresenter presenter { private get; set; }
		[Inject] internal NavigationService navigation { private get; set; }

		[SerializeField] GameObject trainingPanel;
		[SerializeField] GameObject customPanel;
		[SerializeField] GameObject gameModePreferencesPanel;
		[SerializeField] UIButton quickPlayButton;
		[SerializeField] UIButton customGamesButton;
		[SerializeField] UIButton backButton;

		public void OnDependenciesInjected()
		{
			presenter.SetDialogue(this);
			navigation.RegisterScreenStates(new IScreenState[] { presenter });
			TaskRunner.Instance.Run(presenter.LoadGameModes());
		}

		internal bool IsActive()
		{
			return gameObject.activeSelf;
		}

		internal void Show()
		{
			gameObject.SetActive(true);
		}

		internal void Hide()
		{
			gameObject.SetActive(false);
		}

		/// <summary>
		/// Shows the panel of the category and hides the others; the campaign list is shown only
		/// for its own category.
		/// </summary>
		internal void ChangeCategory(ScreenCategory category, GameObject campaignListScreen)
		{
			trainingPanel.SetActive(category == ScreenCategory.Training);
			customPanel.SetActive(category == ScreenCategory.Custom);
			gameModePreferencesPanel.SetActive(category == ScreenCategory.GameModePreferences);
			campaignListScreen.SetActive(category == ScreenCategory.SinglePlayerCampaignList);
		}

		internal void SetQuickPlayAvailability(GameModeAvailabilityState state)
		{
			quickPlayButton.isEnabled = state == GameModeAvailabilityState.Enabled;
		}

		internal void SetCustomGamesAvailability(GameModeAvailabilityState state)
		{
			customGamesButton.isEnabled = state == GameModeAvailabilityState.Enabled;
		}

		internal void AddBackButtonEvent(EventDelegate.Callback callback)
		{
			EventDelegate.Add(backButton.onClick, callback);
		}
	}
}
