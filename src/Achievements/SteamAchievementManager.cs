/*
 * Implements the two hooks on Steamworks user stats by scheduling a coroutine on the shared
 * TaskRunner for every call. Initialize checks that the platform is running, registers a
 * UserStatsReceived_t callback, requests current stats and yields each frame until the callback
 * reports. It then runs the supplied action on an OK or Fail result. The action sets an
 * achievement, or reads, increments and writes a stat, and then calls StoreStats to persist it.
 * Each failure is logged rather than thrown.
 */
using System.Collections;
using Steamworks;
using Svelto.Tasks;
using Utility;

namespace Achievements {
    public class SteamAchievementManager : AchievementManager, IAchievementManager {

        public SteamAchievementManager() {
        }

        protected override void CompleteAchievement(string achievementID) {
            // The lambda captures this local and only runs frames later, once the stats request
            // has answered.
            var achievementIDCopy = achievementID;
            TaskRunner.Instance.Run(Initialize(() => {
                if (SteamUserStats.SetAchievement(achievementIDCopy)) {
                    if (!SteamUserStats.StoreStats()) {
                        Console.LogError(string.Format("Could not store Steam Achievement \"{0}\" with Steam. Make sure Achievements have been set up in your AppID.", achievementIDCopy));
                    }
                } else {
                    Console.LogError(string.Format("Could not activate Steam Achievement \"{0}\". Make sure Achievements have been set up in your AppID.", achievementIDCopy));
                }
            }));
        }

        protected override void AddAchievementStat(string achievementID, int count = 1) {
            TaskRunner.Instance.Run(Initialize(() => {
                var currentProgress = 0;
                // Read-modify-write against Steam's current value. For example, a stored 3 plus a
                // count of 2 writes 5.
                if (SteamUserStats.GetStat(achievementID, out currentProgress)) {
                    currentProgress += count;
                    if (SteamUserStats.SetStat(achievementID, currentProgress)) {
                        if (!SteamUserStats.StoreStats()) {
                            Console.LogError(string.Format("Could not store Steam Achievement \"{0}\" with Steam. Make sure Achievements have been set up in your AppID.", achievementID));
                        }
                    } else {
                        Console.LogError(string.Format("Stat \"{0}\" has not been registered.", achievementID));
                    }
                } else {
                    Console.LogError(string.Format("Could not get Steam Stat \"{0}\".", achievementID));
                }
            }));
        }

        /// <summary>
        /// Each call makes its own RequestCurrentStats, so several quick updates each wait for a
        /// separate answer.
        /// </summary>
        IEnumerator Initialize(System.Action callback) {
            if (Instance_SteamConfig.GetInstance().IsPlatformRunning()) {

                EResult? userStatsResult = null;
                // Registered before the request so the answer cannot arrive unseen; null in the
                // captured result means no answer yet.
                Callback<UserStatsReceived_t>.Create((a) => {
                    userStatsResult = a.m_eResult;
                });

                if (SteamUserStats.RequestCurrentStats()) {
                    // Yields once per frame until the callback fills the result.
                    while (!userStatsResult.HasValue) {
                        yield return null;
                    }

                    // A Fail result still runs the callback; any other result is only logged.
                    if ((userStatsResult == EResult.k_EResultOK && userStatsResult.HasValue) || (userStatsResult == EResult.k_EResultFail && userStatsResult.HasValue)) {
                        callback();
                    } else {
                        Console.LogError(string.Format("Steam could not connect to Stats. Result: \"{0}\"", userStatsResult.ToString()));
                    }
                } else {
                    Console.LogError("Could not request updates on Steam Achievements.");
                }
            } else {
                Console.Log("No Steam connection possible; skipping Steam Achievements.");
            }
        }
    }
}
