using UnityEngine;

namespace Mothership
{
	/// <summary>
	/// The campaign part of the play screen, with its list of single player campaigns.
	/// </summary>
	internal sealed class EnterPlanetDialogueCampaign : MonoBehaviour
	{
		public GameObject singlePlayerCampaignListScreen;

		internal void SetActive(bool active)
		{
			gameObject.SetActive(active);
		}
	}
}
