using System;

/// <summary>
/// The custom game options: the session property each one is stored under and its range, in the
/// declaration order of CustomGameSettingsDataSource.OptionEnum.
/// </summary>
internal static class CustomGameOptionTable
{
	internal sealed class Entry
	{
		public readonly string propertyKey;
		public readonly int min;
		public readonly int max;
		public readonly int step;

		public Entry(string key, int min, int max, int step)
		{
			propertyKey = key;
			this.min = min;
			this.max = max;
			this.step = step;
		}
	}

	internal static readonly Entry[] Entries =
	{
		new Entry(CustomGameSettingsDataSource.OptionEnum.GameTimeValue.ToString(), 5, 30, 1),
		new Entry(CustomGameSettingsDataSource.OptionEnum.CaptureEliminationTimeValue.ToString(), 10, 120, 5),
		new Entry(StringLookup.iiz(115347990), 0, 1, 1),
		new Entry(StringLookup.iiz(115348000), 0, 1, 1),
		new Entry(StringLookup.iiz(115348043), 0, 1, 1),
		new Entry(StringLookup.iiz(115347932), 0, 1, 1)
	};

	/// <summary>
	/// The option's value as T (its text for a label).
	/// </summary>
	internal static T ConvertValue<T>(CustomGameSettingsDataSource.OptionEnum option, int value)
	{
		if (typeof(T) == typeof(string))
		{
			return (T)(object)value.ToString();
		}
		return (T)Convert.ChangeType(value, typeof(T));
	}
}
