/*
 * Tracks the local player's user id and team id on top of a friend record store. When its
 * dependencies are injected it sends a stats request, and the answer replaces the friend records.
 * ReplaceFriends then takes the record under the logged-in username and copies both ids from it.
 * Until that happens, the getters log an error and return the unset markers uint.MaxValue and -1.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Abilities;
using ExitGames.Client.Photon;
using Robocraft.GUI;
using Simulation;
using Simulation.Friends;
using Simulation.Hardware.Weapons;
using Simulation.Sight;
using StateManager;
using Svelto.Command;
using Svelto.DataStructures;
using Svelto.ECS;
using Svelto.Factories;
using Svelto.IoC;
using Svelto.ServiceLayer;
using Svelto.Tasks;
using Svelto.Tasks.Enumerators;
using UnityEngine;
using Random = System.Random;

internal class PlayerSession : FriendRecordStore, IInitialize
{
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private IServiceHub services;

	protected int teamId = -1;

	protected uint userId = 4294967295u;

	[Inject]
	public IServiceHub Services
	{
		protected get
		{
			return services;
		}
		set
		{
			services = value;
		}
	}

	public uint GetUserId()
	{
		if (userId == uint.MaxValue)
		{
			Utility.Console.LogError(StringLookup.Get(115404304));
		}
		return userId;
	}

	public int GetTeamId()
	{
		if (teamId == -1)
		{
			Utility.Console.LogError(StringLookup.Get(115404378));
		}
		return teamId;
	}

	public virtual void OnDependenciesInjected()
	{
		((IServiceRequestFactory)Services).Create<GetStatsRequest>().SetAnswer(new ServiceAnswer<ReadOnlyDictionary<string, FriendRecord>>(ReplaceFriends)).Execute();
	}

	public string GetPlayerName(string friendName)
	{
		return FindFriend(friendName).DisplayName;
	}

	/// <summary>
	/// Collects each distinct user id across the records, so a user id shared by several names
	/// appears once.
	/// </summary>
	public HashSet<int> GetUniqueIds()
	{
		HashSet<int> hashSet = new HashSet<int>();
		foreach (FriendRecord value in friendsByName.Values)
		{
			if (!hashSet.Contains(value.UserId))
			{
				hashSet.Add(value.UserId);
			}
		}
		return hashSet;
	}

	public override void ReplaceFriends(ReadOnlyDictionary<string, FriendRecord> friends)
	{
		base.ReplaceFriends(friends);
		FriendRecord record = friends[Authentication.User.Username];
		userId = (uint)record.UserId;
		teamId = record.TeamId;
	}

	/// <summary>
	/// A record whose team id is 255 makes the slot invalid; any other team id counts as valid.
	/// </summary>
	internal bool IsSlotValid(string friendName)
	{
		return !(FindFriend(friendName).TeamId == 255);
	}
}
