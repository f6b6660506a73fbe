using System;
using System.Collections;

/// <summary>
/// The map visibility choices of a custom game, as component data: list 0 holds every
/// visibility, in the order of their values.
/// </summary>
internal sealed class va : CubeData
{
	EventSystem.DataStructures.MapVisibility[] _choices = new EventSystem.DataStructures.MapVisibility[0];

	public override IEnumerator __nc56820ec99f886dd0797f21c()
	{
		_choices = (EventSystem.DataStructures.MapVisibility[])Enum.GetValues(typeof(EventSystem.DataStructures.MapVisibility));
		yield break;
	}

	public override int __n853f5b6ff5e21469c4b5b9bd(int list)
	{
		return list == 0 ? _choices.Length : 0;
	}

	public override T __n4608c1ab23232dee17bf5906<T>(int index, int list)
	{
		if (list != 0 || index < 0 || index >= _choices.Length)
		{
			return base.__n4608c1ab23232dee17bf5906<T>(index, list);
		}
		return (T)(object)_choices[index];
	}
}
