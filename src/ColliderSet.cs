/*
 * Tracks, per TargetType, which group key each object id is assigned to. It keeps three related
 * maps: the active members of each group, a history of every id ever added to each group through
 * Assign, and a cached list of targetable ids that lie outside the locked player's group. SetLock
 * stores a player id. While a lock is active, each membership change rebuilds that cached list,
 * leaving out the group that the locked id maps to under TargetType.Player. Only Assign creates
 * the per-type maps, so most other calls throw for a type that has never been assigned. Actions
 * passed to RunWhenLocked run on the first Assign made while a lock is active.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Simulation.Hardware.Weapons;

internal sealed class ColliderSet
{
	/// <summary>
	/// Per type, maps each object id to its current group key; Reassign and Unassign keep it in
	/// step with the active lists.
	/// </summary>
	readonly Dictionary<TargetType, Dictionary<int, int>> combatantTargetObjectTeams_;
	/// <summary>
	/// Per type and group key, the ids currently in that group.
	/// </summary>
	readonly Dictionary<TargetType, Dictionary<int, List<int>>> combatantTargetCollections_;
	/// <summary>
	/// Per type and group key, every id ever added by Assign; Reassign and Unassign never remove
	/// from it, so it acts as history and as the total for GetVacancyCount.
	/// </summary>
	readonly Dictionary<TargetType, Dictionary<int, List<int>>> inactiveCombatantTargetCollections_;
	/// <summary>
	/// Per type, the ids in every active group except the locked player's group; rebuilt only while
	/// a lock is active.
	/// </summary>
	readonly Dictionary<TargetType, List<int>> combatantTargetableObjects_;
	/// <summary>
	/// Actions queued by RunWhenLocked; invoked together and then cleared by the first Assign made
	/// while a lock is active.
	/// </summary>
	Action endTargetUpdatesWhenReady;
	bool endTargetUpdatesWhileSearching;
    /// <summary>
    /// Id of the locked player in the TargetType.Player map; set by SetLock and reset to 0 by
    /// ClearLock.
    /// </summary>
    int playerTargetID;

	public ColliderSet()
	{
		combatantTargetCollections_ = new Dictionary<TargetType, Dictionary<int, List<int>>>(new TargetTypeComparer());
		combatantTargetObjectTeams_ = new Dictionary<TargetType, Dictionary<int, int>>(new TargetTypeComparer());
		inactiveCombatantTargetCollections_ = new Dictionary<TargetType, Dictionary<int, List<int>>>(new TargetTypeComparer());
		combatantTargetableObjects_ = new Dictionary<TargetType, List<int>>(new TargetTypeComparer());
	}

    internal int GetLockedId()
    {
        return playerTargetID;
    }

    /// <summary>
    /// Targets are tested on every layer except the ignore-raycast and UI layers.
    /// </summary>
    internal int GetCollisionMask()
    {
        return LegControllerMode.AllLayersMask & ~LegControllerMode.IgnoreAndRenderLayerMask;
    }

    public bool IsLockActive()
	{
		return endTargetUpdatesWhileSearching;
	}

	public bool HasAssignments()
	{
		// Both maps gain their entry for a type together in Assign, so this becomes true after the
		// first Assign of any type.
		return combatantTargetCollections_.Count > 0 && combatantTargetObjectTeams_.Count > 0;
	}

	public void SetLock(int playerID)
	{
		this.endTargetUpdatesWhileSearching = true;
        this.playerTargetID = playerID;
    }

	public void ClearLock()
	{
		this.endTargetUpdatesWhileSearching = false;
        this.playerTargetID = 0;
    }

	public bool IsLockedOn(TargetType type, int objectTargetID)
	{
		// Only the default TargetType value can match the lock; every other type returns false.
		if (type == default(TargetType) && IsLockActive())
		{
			return objectTargetID == GetLockedId();
		}

		return false;
	}

	/// <summary>
	/// Dictionary.Add throws if objectTargetID is already assigned for this type, so an id must be
	/// unassigned before it is assigned again.
	/// </summary>
	public void Assign(TargetType type, int objectTargetID, int teamObjectTargetID)
	{
		if (!combatantTargetObjectTeams_.ContainsKey(type))
		{
			combatantTargetObjectTeams_[type] = new Dictionary<int, int>();
			combatantTargetCollections_[type] = new Dictionary<int, List<int>>();
			inactiveCombatantTargetCollections_[type] = new Dictionary<int, List<int>>();
			combatantTargetableObjects_[type] = new List<int>();
		}

		combatantTargetObjectTeams_[type].Add(objectTargetID, teamObjectTargetID);

		if (!combatantTargetCollections_[type].ContainsKey(teamObjectTargetID))
		{
			combatantTargetCollections_[type].Add(teamObjectTargetID, new List<int>());
			inactiveCombatantTargetCollections_[type].Add(teamObjectTargetID, new List<int>());
		}

		combatantTargetCollections_[type][teamObjectTargetID].Add(objectTargetID);
		// The id goes into both the active list and the history list, which keeps GetVacancyCount
		// at zero for fresh assignments.
		inactiveCombatantTargetCollections_[type][teamObjectTargetID].Add(objectTargetID);

		// The targetable list is rebuilt before the queued actions run, so those actions see the
		// new membership.
		OnCombatantTargetCollectionsChanged(type);
		if (IsLockActive() && endTargetUpdatesWhenReady != null)
		{
			endTargetUpdatesWhenReady();
			endTargetUpdatesWhenReady = null;
		}
	}

	/// <summary>
	/// Moves an id from its old group's active list to the new one. It also works for an id that
	/// was never assigned, and it leaves the history lists untouched, so a group first created here
	/// has no history entry.
	/// </summary>
	public void Reassign(TargetType type, int objectTargetID, int newTeamObjectTargetID)
	{
		if (combatantTargetObjectTeams_[type].ContainsKey(objectTargetID))
		{
			int oldTeamObjectTargetID = combatantTargetObjectTeams_[type][objectTargetID];

			if (combatantTargetCollections_[type].ContainsKey(oldTeamObjectTargetID))
			{
				combatantTargetCollections_[type][oldTeamObjectTargetID].Remove(objectTargetID);
			}
		}

		if (!combatantTargetCollections_[type].ContainsKey(newTeamObjectTargetID))
		{
			combatantTargetCollections_[type][newTeamObjectTargetID] = new List<int>();
		}

		combatantTargetCollections_[type][newTeamObjectTargetID].Add(objectTargetID);

		combatantTargetObjectTeams_[type][objectTargetID] = newTeamObjectTargetID;

		OnCombatantTargetCollectionsChanged(type);
	}

	/// <summary>
	/// Throws if the id is unassigned. The history entry remains, so with group 5 holding ids 1, 2
	/// and 3, unassigning 2 leaves 2 active against 3 in history, a vacancy of 1.
	/// </summary>
	public void Unassign(TargetType type, int objectTargetID)
	{
		combatantTargetCollections_[type][combatantTargetObjectTeams_[type][objectTargetID]].Remove(objectTargetID);

		combatantTargetObjectTeams_[type].Remove(objectTargetID);

		OnCombatantTargetCollectionsChanged(type);
	}

	public int GetAssignment(TargetType type, int objectTargetID)
	{
		return combatantTargetObjectTeams_[type][objectTargetID];
	}

	/// <summary>
	/// Searches history rather than active lists, so an id is still found after Unassign or
	/// Reassign. Returns the key of the first history list that contains the id, or -1.
	/// </summary>
	public int FindGroupKey(TargetType type, int objectTargetID)
	{
		int targetObjectTeam = -1;

		foreach (KeyValuePair<int, List<int>> teamObjectTargetIDAndTargets in inactiveCombatantTargetCollections_[type])
		{
			List<int> targets = teamObjectTargetIDAndTargets.Value;
			if (targets.Contains(objectTargetID))
			{
				targetObjectTeam = teamObjectTargetIDAndTargets.Key;
				break;
			}
		}

		return targetObjectTeam;
	}

	/// <summary>
	/// Returns the first group value, in dictionary order, that differs from the id's own group, or
	/// -1 if every id shares one group; for {1→5, 2→5, 3→7} and id 1 the result is 7.
	/// </summary>
	public int FindDifferentAssignment(TargetType type, int objectTargetID)
	{
		int targetObjectTeam = -1;

		Dictionary<int, int> teamObjectTargetIDAndTypes = combatantTargetObjectTeams_[type];

		foreach (int otherTargetID in teamObjectTargetIDAndTypes.Values)
		{
			if (teamObjectTargetIDAndTypes[objectTargetID] != otherTargetID)
			{
				targetObjectTeam = otherTargetID;
			}

			if (targetObjectTeam != -1) break;
		}

		return targetObjectTeam;
	}

	public bool IsSameTargetAsLock(TargetType type, int objectTargetID)
	{
		if (!IsLockActive()) return false;

        // Both sides are group keys: the id's group under the given type, and the locked player's
        // group under Player.
        return combatantTargetObjectTeams_[type][objectTargetID] == combatantTargetObjectTeams_[TargetType.Player][GetLockedId()];
	}

    public bool IsLockTarget(int objectTargetID)
    {
        if (!IsLockActive()) return false;

        // The argument is compared with the locked player's group key, not with an object id.
        return combatantTargetObjectTeams_[TargetType.Player][GetLockedId()] == objectTargetID;
    }

    /// <summary>
    /// Returns the live cached list. When locked and the list is empty, it rebuilds the list first;
    /// when unlocked, it returns whatever list was last built.
    /// </summary>
    public List<int> GetPendingTargets(TargetType type)
	{
		if (!endTargetUpdatesWhileSearching || combatantTargetableObjects_[type].Count > 0)
		{
			return combatantTargetableObjects_[type];
		}

		OnCombatantTargetCollectionsChanged(type);
		return combatantTargetableObjects_[type];
	}

	public int GetLockedAssignment()
	{
		Dictionary<int, int> teamObjectTargetIDAndObjectTargetIDs = combatantTargetObjectTeams_[TargetType.Player];
		int playerOpponentID = teamObjectTargetIDAndObjectTargetIDs[GetLockedId()];
        return playerOpponentID;
    }

    /// <summary>
    /// Collects one entry per Player id whose group differs from the locked player's, so duplicates
    /// appear; for {10→1, 11→1, 12→2, 13→2} with lock 10 the result is [2, 2].
    /// </summary>
    public int[] GetOtherAssignments()
    {
        List<int> toReturn = new List<int>();
        Dictionary<int, int> teamObjectTargetIDAndObjectTargetIDs = combatantTargetObjectTeams_[TargetType.Player];

        int playerTeamID = teamObjectTargetIDAndObjectTargetIDs[GetLockedId()];


        foreach(KeyValuePair<int, int> kvp in teamObjectTargetIDAndObjectTargetIDs)
        {
            int teamObjectID = kvp.Value;
            if(teamObjectID != playerTeamID)
            {
                toReturn.Add(teamObjectID);
            }
        }

        return toReturn.ToArray();
    }

    public ReadOnlyCollection<int> GetGroupReadOnly(TargetType type, int objectTargetID)
	{
		// The wrapper reflects later changes to the group; throws if the type or group is unknown.
		return combatantTargetCollections_[type][objectTargetID].AsReadOnly();
	}

	public int CountInGroup(TargetType type, int objectTargetID)
	{
		// The only lookup that tolerates an unknown type or group, returning 0.
		if (combatantTargetCollections_.ContainsKey(type) && combatantTargetCollections_[type].ContainsKey(objectTargetID))
		{
			return combatantTargetCollections_[type][objectTargetID].Count;
		}

		return 0;
	}
	
	/// <summary>
	/// Counts non-empty active groups and succeeds only for exactly one; the out value is the last
	/// non-empty key seen, so it holds the second key after an early false and -1 when none exist.
	/// </summary>
	public bool TryGetSingleGroup(TargetType type, out int winningTeamObjectTargetID)
	{
		int numberOfTargetCollections = 0;
		winningTeamObjectTargetID = -1;
		foreach (KeyValuePair<int, List<int>> teamObjectTargetIDAndTargets in combatantTargetCollections_[type])
		{
			if (teamObjectTargetIDAndTargets.Value.Count > 0)
			{
				numberOfTargetCollections += 1;
				winningTeamObjectTargetID = teamObjectTargetIDAndTargets.Key;
				if (numberOfTargetCollections > 1)
				{
					return false;
				}
			}
		}

		if (numberOfTargetCollections == 1)
		{
			return true;
		}

		return false;
	}

	public int GetVacancyCount(TargetType type, int teamObjectTargetID)
	{
		int activeNumber = combatantTargetCollections_[type][teamObjectTargetID].Count;
		int totalNumber = inactiveCombatantTargetCollections_[type][teamObjectTargetID].Count;
		// History size minus active size. For example, 4 ever assigned and 3 still present gives
		// 1. The call throws for a group created only by Reassign.
		int numberInactive = totalNumber - activeNumber;

		return numberInactive;
	}

	/// <summary>
	/// Queued actions remain queued through ClearLock and run on the next Assign after a later
	/// SetLock.
	/// </summary>
	public void RunWhenLocked(Action action)
	{
		if (IsLockActive())
		{
			action();
		}
		else
		{
			endTargetUpdatesWhenReady += action;
		}
	}

	/// <summary>
	/// The locked id must be present in the Player map, or the lookup below throws.
	/// </summary>
	void OnCombatantTargetCollectionsChanged(TargetType type)
	{
		if (!endTargetUpdatesWhileSearching) return;

		combatantTargetableObjects_[type].Clear();

        int playerTeamID = combatantTargetObjectTeams_[TargetType.Player][GetLockedId()];

		foreach (KeyValuePair<int, List<int>> teamObjectTargetIDAndTargets in combatantTargetCollections_[type])
        { 
			if(teamObjectTargetIDAndTargets.Key != playerTeamID)
			{
                combatantTargetableObjects_[type].AddRange(teamObjectTargetIDAndTargets.Value);
            }
		}
	}

	/// <summary>
	/// Returns the live history map, so changes made by the caller affect FindGroupKey and
	/// GetVacancyCount.
	/// </summary>
	public Dictionary<int, List<int>> GetGroupHistory(TargetType target)
	{
		return inactiveCombatantTargetCollections_[target];
	}
}
