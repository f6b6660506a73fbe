using Svelto.IoC;
using UnityEngine;

/// <summary>
/// A column header of the battle stats screen that sorts the players by its stat: each click
/// flips the order, and the other headers are reset.
/// </summary>
internal sealed class BattleStatsSortButtonView : MonoBehaviour, IInitialize
{
	[SerializeField] InGameStatId stat;
	[SerializeField] UIButton button;
	[SerializeField] GameObject ascendingArrow;
	[SerializeField] GameObject descendingArrow;

	bool _sorted;
	bool _ascending;

	[Inject]
	internal BattleStatsPresenter presenter { private get; set; }

	public void OnDependenciesInjected()
	{
		EventDelegate.Add(button.onClick, OnClick);
		presenter.AddSortButton(this);
	}

	internal void ResetSorting()
	{
		_sorted = false;
		_ascending = false;
		ascendingArrow.SetActive(false);
		descendingArrow.SetActive(false);
	}

	void OnClick()
	{
		_ascending = _sorted && !_ascending;
		_sorted = true;
		ascendingArrow.SetActive(_ascending);
		descendingArrow.SetActive(!_ascending);
		presenter.ResetOtherSortButtons(this);
		if (stat == InGameStatId.None)
		{
			presenter.SortByDefault(_ascending);
		}
		else
		{
			presenter.SortByStat(stat, _ascending);
		}
	}
}
