using System;
using System.Collections;
using System.Collections.Generic;
using Svelto.ServiceLayer;
using UnityEngine;

/// <summary>
/// Data source of the custom game settings: one row per option, read from the properties of the
/// player's custom game session. Sliders read a float between 0 and 1, tick boxes a bool and
/// labels the value's text.
/// </summary>
internal sealed class CustomGameSettingsDataSource : DataSourceBase
{
	internal enum OptionEnum
	{
		GameTimeValue,
		CaptureEliminationTimeValue,
		HealthRegenYesNo,
		CaptureSegmentMemoryYesNo,
		BaseShieldsGoDownYesNo,
		PointsMultipliedByKillStreakOnOff
	}

	readonly IServiceRequestFactory _requestFactory;
	readonly Dictionary<OptionEnum, int> _values = new Dictionary<OptionEnum, int>();

	internal CustomGameSettingsDataSource(IServiceRequestFactory requestFactory)
	{
		_requestFactory = requestFactory;
	}

	public override int GetCount(int section)
	{
		return section == 0 ? _values.Count : 0;
	}

	public override T GetValue<T>(int index, int column)
	{
		OptionEnum option = (OptionEnum)index;
		int value;
		if (!_values.TryGetValue(option, out value))
		{
			return default(T);
		}
		if (typeof(T) == typeof(float))
		{
			CustomGameOptionTable.Entry entry = CustomGameOptionTable.Entries[index];
			float position = entry.max == entry.min ? 0f : (float)(value - entry.min) / (entry.max - entry.min);
			return (T)(object)position;
		}
		if (typeof(T) == typeof(bool))
		{
			return (T)(object)(value != 0);
		}
		return CustomGameOptionTable.ConvertValue<T>(option, value);
	}

	/// <summary>
	/// Turns a slider position (0 to 1) into the option's value, rounded to a whole step.
	/// </summary>
	internal int SliderPositionToValue(OptionEnum option, float sliderValue)
	{
		CustomGameOptionTable.Entry entry = CustomGameOptionTable.Entries[(int)option];
		int steps = (entry.max - entry.min) / entry.step;
		return entry.min + Mathf.RoundToInt(Mathf.Clamp01(sliderValue) * steps) * entry.step;
	}

	public override void LoadItems(Action onLoaded, Action<ServiceBehaviour> onFailed)
	{
		Svelto.Tasks.TaskRunner.Instance.Run(LoadSequence(onLoaded, onFailed));
	}

	/// <summary>
	/// On failure the routine's last yielded value is the failure behaviour; on success it is null.
	/// </summary>
	public override IEnumerator LoadItemsRoutine()
	{
		GameModeSelectionRequest request = _requestFactory.Create<GameModeSelectionRequest>();
		TaskService<GameModeSelectionResponse> task = request.AsTask<GameModeSelectionResponse>();
		yield return task;
		if (!task.succeeded)
		{
			yield return task.behaviour;
			yield break;
		}
		_values.Clear();
		RoomSnapshot room = task.result.room;
		if (room != null)
		{
			for (int i = 0; i < CustomGameOptionTable.Entries.Length; i++)
			{
				string text;
				if (room.RoomProperties.TryGetValue(CustomGameOptionTable.Entries[i].propertyKey, out text))
				{
					_values[(OptionEnum)i] = ParseValue(text);
				}
			}
		}
		NotifyDataChanged();
		yield return null;
	}

	static int ParseValue(string text)
	{
		bool flag;
		if (bool.TryParse(text, out flag))
		{
			return flag ? 1 : 0;
		}
		int value;
		int.TryParse(text, out value);
		return value;
	}

	IEnumerator LoadSequence(Action onLoaded, Action<ServiceBehaviour> onFailed)
	{
		IEnumerator loading = LoadItemsRoutine();
		yield return loading;
		object result = loading.Current;
		if (result == null)
		{
			onLoaded();
		}
		else
		{
			onFailed(result as ServiceBehaviour);
		}
	}
}
