/*
 * A coroutine that fetches a list of ids and takes the first one as a level. It then fetches a map
 * from group number to starting level and reports the level's group and its progress within that
 * group through onLoaded. Each request is wrapped in a TaskEnumerable together with a log callback
 * and onFailed. If either task does not succeed, onLoaded is not called.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ServiceLayer;
using Simulation.Hardware.Weapons;
using SocialServiceLayer;
using Svelto.ServiceLayer;
using UnityEngine;

sealed class PageLevelLoader
{
    public static IEnumerator CreatePageLoader(IServiceRequestFactory requestFactory, Action<ModeResult> onLoaded, Action onFailed)
    {
        var pageIdsRequest = requestFactory.Create<FetchUnlockTask>();
        TaskService<uint[]> pageIdsTask = new TaskService<uint[]>(pageIdsRequest);
        yield return new TaskEnumerable(pageIdsTask, () => { Utility.Console.Log("<color=red>Asset-Service failed. Retrying...</color>"); }, () => onFailed()).GetEnumerator();


        if (pageIdsTask.succeeded)
        {
            // Only the first id is used; an empty result throws here.
            var pageKey = (int)pageIdsTask.result[0];
            var levelMapRequest = requestFactory.Create<LevelMapRequest>();
            TaskService<IDictionary<uint, uint>> levelMapTask = new TaskService<IDictionary<uint, uint>>(levelMapRequest);
            yield return new TaskEnumerable(levelMapTask, () =>
            {
                Utility.Console.Log("<color=red>Give free rewards: Failed</color>");
            }, () => onFailed()).GetEnumerator();
            if (levelMapTask.succeeded)
            {
                var levelMap = levelMapTask.result;
                var pageIndex = CalculateGroup(levelMap, pageKey);
                var pageProgress = CalculateProgression(levelMap, pageKey);
                onLoaded(new ModeResult((uint)pageIndex, pageProgress));
            }
        }
    }

    /// <summary>
    /// Assumes the map's keys run from 0 to Count - 1, because it reads entries i and i - 1. With
    /// {0:0, 1:100, 2:300}, level 150 gives InverseLerp(100, 300, 150) = 0.25. A level at or past
    /// the last start returns 0.999999, just short of complete.
    /// </summary>
    static float CalculateProgression(IDictionary<uint, uint> dictionary, int level)
    {
        int groupIndex = 0;
        for (uint i = 1; i < dictionary.Count; i++)
        {
            if (level < dictionary[i])
            {
                uint minLevel = dictionary[i];
                uint frameLevel = dictionary[i - 1];
                float floatProgression = Mathf.InverseLerp(frameLevel, minLevel, level);
                return floatProgression;
            }

            groupIndex++;
        }
        return 0.999999f;
    }

    /// <summary>
    /// Uses the same scan as CalculateProgression. With {0:0, 1:100, 2:300}, level 150 gives 1, and
    /// level 350 falls through to Count - 1 = 2.
    /// </summary>
    static int CalculateGroup(IDictionary<uint, uint> dictionary, int level)
    {
        int groupIndex = 0;
        for (uint i = 1; i < dictionary.Count; i++)
        {
            if (level < dictionary[i])
            {
                return groupIndex;
            }

            groupIndex++;
        }

        return groupIndex;
    }
}
