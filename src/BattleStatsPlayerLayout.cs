/*
 * Builds and updates the player table of the battle stats screen. Once dependencies are injected,
 * the presenter is bound to this view and drives it. AddWidget appends a clone of the template to
 * the grid, and every later call addresses a player by its index in that list. Each call finds the
 * child named Name, Clan, Friend, or a child named after a stat. The header methods leave exactly
 * one of the three headers shown.
 */
using System.Collections.Generic;
using Svelto.IoC;
using UnityEngine;

/// <summary>
/// The player table of the battle stats screen: one widget per player, copied from a template,
/// with the player's name, clan tag, friend button and one label per stat (the child named after
/// the stat). The header shown depends on the game mode.
/// </summary>
internal sealed class BattleStatsPlayerLayout : MonoBehaviour, IInitialize
{
	[SerializeField] GameObject widgetTemplate;
	[SerializeField] UIGrid grid;
	[SerializeField] UIButton okButton;
	[SerializeField] GameObject battleArenaHeader;
	[SerializeField] GameObject pitHeader;
	[SerializeField] GameObject tdmHeader;
	[SerializeField] GameObject gameEndedBanner;
	[SerializeField] Color localPlayerColour = Color.yellow;
	[SerializeField] Color otherPlayerColour = Color.white;
	[SerializeField] Color inactivePlayerColour = Color.grey;

	/// <summary>
	/// Widgets in creation order. An index passed to any update method is a position in this list,
	/// so it must follow the matching AddWidget call, or the indexer throws
	/// ArgumentOutOfRangeException.
	/// </summary>
	readonly List<GameObject> _widgets = new List<GameObject>();

	[Inject]
	internal BattleStatsPresenter presenter { private get; set; }

	public void OnDependenciesInjected()
	{
		presenter.Bind(this);
	}

	internal void Show()
	{
		gameObject.SetActive(true);
	}

	internal void Hide()
	{
		gameObject.SetActive(false);
	}

	internal bool IsVisible()
	{
		return gameObject.activeSelf;
	}

	internal void SetOKButtonEnabled(bool enabled)
	{
		okButton.isEnabled = enabled;
	}

	internal void GameEnded()
	{
		gameEndedBanner.SetActive(true);
	}

	internal void SetBattleArenaStyle()
	{
		ShowHeader(battleArenaHeader);
	}

	internal void SetPitHeaderStyle()
	{
		ShowHeader(pitHeader);
	}

	internal void SetTDMHeaderStyle()
	{
		ShowHeader(tdmHeader);
	}

	void ShowHeader(GameObject header)
	{
		// Each header is active only when it is the one passed, so one call shows one header and
		// hides the others.
		battleArenaHeader.SetActive(header == battleArenaHeader);
		pitHeader.SetActive(header == pitHeader);
		tdmHeader.SetActive(header == tdmHeader);
	}

	internal void AddWidget()
	{
		GameObject widget = Instantiate(widgetTemplate, grid.transform);
		// The clone copies the template's active state, so it is activated explicitly. Reposition
		// then lays out the grid again after each addition.
		widget.SetActive(true);
		_widgets.Add(widget);
		grid.Reposition();
	}

	internal void SetTeamColour(int index, bool isLocal, bool isActive)
	{
		// Inactivity wins over being local: isActive false with isLocal true still gives
		// inactivePlayerColour.
		Label(index, "Name").color = isActive ? (isLocal ? localPlayerColour : otherPlayerColour) : inactivePlayerColour;
	}

	internal void UpdatePlayerWidget(int index, bool isLocal, bool isSpectator, string playerName, string displayName, bool isFriend, bool inviteSent, bool friendsLoaded, string clanTag, bool isSinglePlayer)
	{
		UILabel name = Label(index, "Name");
		name.text = displayName;
		name.color = isSpectator ? inactivePlayerColour : (isLocal ? localPlayerColour : otherPlayerColour);
		Label(index, "Clan").text = clanTag;
		// No friend button for the local player or in single player games.
		Child(index, "Friend").SetActive(!isLocal && !isSinglePlayer);
		UpdateFriendStatus(index, isFriend, inviteSent, friendsLoaded);
	}

	internal void UpdateFriendStatus(int index, bool isFriend, bool inviteSent, bool friendsLoaded)
	{
		UIButton friendButton = Child(index, "Friend").GetComponent<UIButton>();
		// Enabled only when friends are loaded and the player is neither a friend nor already
		// invited. For example, friendsLoaded true, isFriend false and inviteSent true leaves the
		// button disabled.
		friendButton.isEnabled = friendsLoaded && !isFriend && !inviteSent;
	}

	internal void SetStatsLabel(int index, InGameStatId stat, uint value)
	{
		// The child is looked up by the enum value's name. A stat with no matching child is
		// skipped instead of throwing.
		Transform label = _widgets[index].transform.Find(stat.ToString());
		if (label != null)
		{
			label.GetComponent<UILabel>().text = value.ToString();
		}
	}

	GameObject Child(int index, string childName)
	{
		// Each widget must have the named child. Find returns null otherwise, and reading
		// gameObject then throws.
		return _widgets[index].transform.Find(childName).gameObject;
	}

	UILabel Label(int index, string childName)
	{
		return Child(index, childName).GetComponent<UILabel>();
	}
}
