using System;
using System.Collections;

/// <summary>
/// The map visibility choices of a custom game, as component data: list 0 holds every
/// visibility, in the order of their values.
/// </summary>
internal sealed class MapVisibilityChoicesData : CubeData
{
	EventSystem.DataStructures.MapVisibility[] _choices = new EventSystem.DataStructures.MapVisibility[0];

	public override IEnumerator LoadData()
	{
		_choices = (EventSystem.DataStructures.MapVisibility[])Enum.GetValues(typeof(EventSystem.DataStructures.MapVisibility));
		yield break;
	}

	public override int GetListItemCount(int list)
	{
		return list == 0 ? _choices.Length : 0;
	}

	public override T GetListItem<T>(int index, int list)
	{
		if (list != 0 || index < 0 || index >= _choices.Length)
		{
			return base.GetListItem<T>(index, list);
		}
		return (T)(object)_choices[index];
	}
}
