using Svelto.IoC;
using UnityEngine;

namespace Mothership
{
	/// <summary>
	/// The campaign part of the play screen, with its list of single player campaigns; injected from
	/// the garage's scene, it hands itself to the play screen's presenter.
	/// </summary>
	internal sealed class EnterPlanetDialogueCampaign : MonoBehaviour, IInitialize
	{
		public GameObject singlePlayerCampaignListScreen;

		[Inject] internal EnterPlanetPresenter presenter { private get; set; }

		public void OnDependenciesInjected()
		{
			presenter.SetCampaignDialogue(this);
		}

		internal void SetActive(bool active)
		{
			gameObject.SetActive(active);
		}
	}
}
