using System;
using System.Collections;
using Svelto.ServiceLayer;

/// <summary>
/// Data source of the player's clan invites, filled by one service request. Only section 0 has
/// rows.
/// </summary>
internal sealed class ClanInvitesLoader : DataSourceBase
{
	readonly AnswerServices _services;
	HeaderDto[] _invites = new HeaderDto[0];

	public ClanInvitesLoader(AnswerServices services)
	{
		_services = services;
	}

	public override int GetCount(int section)
	{
		return section == 0 ? _invites.Length : 0;
	}

	public override T GetValue<T>(int index, int column)
	{
		ValidateIndex(index, column);
		if (typeof(T) == typeof(HeaderDto))
		{
			return (T)(object)_invites[index];
		}
		return default(T);
	}

	public override void LoadItems(Action onLoaded, Action<ServiceBehaviour> onFailed)
	{
		ServiceRequest request = _services.Create<ServiceRequest>();
		request.SetAnswer(new ServiceAnswer<HeaderDto[]>(delegate(HeaderDto[] invites)
		{
			_invites = invites;
			onLoaded();
			NotifyDataChanged();
		}, onFailed)).Execute();
	}

	/// <summary>
	/// Waits until the request ends either way; a failure is logged and the routine ends normally.
	/// </summary>
	public override IEnumerator LoadItemsRoutine()
	{
		bool isDone = false;
		LoadItems(delegate
		{
			isDone = true;
		}, delegate(ServiceBehaviour behaviour)
		{
			Utility.Console.Log(GetType().Name + " failed to load");
			isDone = true;
		});
		while (!isDone)
		{
			yield return null;
		}
	}
}
