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

	public override int __n853f5b6ff5e21469c4b5b9bd(int list)
	{
		return list == 0 ? System.Enum.GetValues(typeof(ExperienceKind)).Length : 0;
	}

	public override T __n4608c1ab23232dee17bf5906<T>(int index, int list)
	{
		if (list != 0 || index < 0 || index >= __n853f5b6ff5e21469c4b5b9bd(list))
		{
			return base.__n4608c1ab23232dee17bf5906<T>(index, list);
		}
		return (T)System.Convert.ChangeType(GetValue((ExperienceKind)index), typeof(T));
	}
}
