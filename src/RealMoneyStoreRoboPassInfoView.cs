using Svelto.ECS;
using UnityEngine;

/// <summary>
/// The panel that offers the season pass after a battle: shown while its shown flag is set, with
/// the template and container of its possible items.
/// </summary>
internal sealed class RealMoneyStoreRoboPassInfoView : MonoBehaviour
{
	public GameObject RoboPassPossibleItemTemplateGO;
	public UIGrid RoboPassPossibleItemsContainer;

	internal DispatchOnSet<bool> isShown { get; private set; }

	internal void Initialise(int entityId)
	{
		isShown = new DispatchOnSet<bool>(entityId);
		isShown.NotifyOnValueSet(OnShownSet);
	}

	void OnShownSet(int entityId, bool shown)
	{
		gameObject.SetActive(shown);
	}
}
