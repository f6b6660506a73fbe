using System.Collections.Generic;

/// <summary>
/// The experience and currency gained in a battle, one value per experience kind; as component
/// data, list 0 holds the values indexed by kind.
/// </summary>
internal sealed class ExperienceContext : CubeData
{
	readonly Dictionary<ExperienceKind, long> _values = new Dictionary<ExperienceKind, long>();

	internal long GetValue(ExperienceKind kind)
	{
		long value;
		_values.TryGetValue(kind, out value);
		return value;
	}

	public override int GetListItemCount(int list)
	{
		return list == 0 ? System.Enum.GetValues(typeof(ExperienceKind)).Length : 0;
	}

	public override T GetListItem<T>(int index, int list)
	{
		if (list != 0 || index < 0 || index >= GetListItemCount(list))
		{
			return base.GetListItem<T>(index, list);
		}
		return (T)System.Convert.ChangeType(GetValue((ExperienceKind)index), typeof(T));
	}
}
