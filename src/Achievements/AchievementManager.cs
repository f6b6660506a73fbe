/*
 * Turns gameplay events into achievement updates through two abstract hooks: CompleteAchievement
 * for one-shot unlocks and AddAchievementStat for counters that a subclass stores. Some event
 * methods pass a fixed ID constant straight through. Others look the item category up in one of
 * three static tables and forward that entry's ID. A category missing from the relevant table is
 * ignored without any error. The tables are static and shared by all instances, and the subclass
 * decides how each update reaches its backing service.
 */
using System.Collections.Generic;

namespace Achievements {
    public abstract class AchievementManager {
        public const string Complete_Tutorial = "Complete_Tutorial";
        public const string Play_First_Ranked_Battle = "Play_First_Ranked_Battle";
        public const string Stat_Win_FullParty = "Stat_Win_FullParty";
        public const string Stat_CapturePoint = "Stat_CapturePoint";
        public const string Stat_Heal_20_To_100 = "Stat_Heal_20_To_100";
        public const string Kill_Tesla_After_2Sec_Decloak = "Kill_Tesla_After_2Sec_Decloak";
        public const string Earn_BronzeLeague = "Earn_BronzeLeague";
        public const string Earn_SilverLeague = "Earn_SilverLeague";
        public const string Earn_GoldLeague = "Earn_GoldLeague";
        public const string Earn_DiamondLeague = "Earn_DiamondLeague";
        public const string Earn_ProtoniumLeague = "Earn_ProtoniumLeague";
        public const string Earn_Mastery_10_CRF_Bot = "Earn_Mastery_10_CRF_Bot";
        public const string Stat_Earn_Robits_CRF = "Stat_Earn_Robits_CRF";

        /// <summary>
        /// Subclasses mark the given ID as unlocked; unlike AddAchievementStat there is no count,
        /// so calling it twice asks for the same unlock twice.
        /// </summary>
        protected abstract void CompleteAchievement(string achievementID);

        /// <summary>
        /// Pairs a category with the backend ID. Count is only read by ActivatedModule as a
        /// threshold; the kill and play tables carry 1 and their Count is never consulted.
        /// </summary>
        protected class Achievement {
            public readonly ItemCategory ItemCategory;
            public readonly string AchievementId;
            public readonly int Count;

            public Achievement(ItemCategory itemCategory, string achievementID, int count = 1) {
                ItemCategory = itemCategory;
                AchievementId = achievementID;
                Count = count;
            }
        }

        /// <summary>
        /// Keyed by the category credited with the kill; MadeAKill adds 1 to the matching stat per
        /// kill, so totals accumulate in the subclass's store, not here.
        /// </summary>
        protected static readonly Dictionary<ItemCategory, Achievement> KILL_ACHIEVEMENTS = new Dictionary<ItemCategory, Achievement> {
            {ItemCategory.Laser, new Achievement(ItemCategory.Laser, "12_Kill_With_Laser", 1)},
            {ItemCategory.Plasma, new Achievement(ItemCategory.Plasma, "Kill_With_Plasma", 1)},
            {ItemCategory.Rail, new Achievement(ItemCategory.Rail, "Kill_With_Rail", 1)},
            {ItemCategory.Tesla, new Achievement(ItemCategory.Tesla, "Kill_With_Tesla", 1)},
            {ItemCategory.Aeroflak, new Achievement(ItemCategory.Aeroflak, "Kill_With_AeroFlak", 1)},
            {ItemCategory.Ion, new Achievement(ItemCategory.Ion, "Kill_With_Ion", 1)},
            {ItemCategory.Mortar, new Achievement(ItemCategory.Mortar, "Kill_With_Mortar", 1)},
            {ItemCategory.Seeker, new Achievement(ItemCategory.Seeker, "Kill_With_Seeker", 1)},
            {ItemCategory.Chaingun, new Achievement(ItemCategory.Chaingun, "Kill_With_Chaingun", 1)},
            {ItemCategory.Rotor, new Achievement(ItemCategory.Rotor, "Kill_With_Rotor", 1)},
            {ItemCategory.MechLeg, new Achievement(ItemCategory.MechLeg, "Kill_With_MechLegs", 1)},
            {ItemCategory.InsectLeg, new Achievement(ItemCategory.InsectLeg, "Kill_With_InsectLegs", 1)},
            {ItemCategory.Wing, new Achievement(ItemCategory.Wing, "Kill_With_Wing", 1)},
            {ItemCategory.Wheel, new Achievement(ItemCategory.Wheel, "Kill_With_Wheels", 1)},
            {ItemCategory.TankTrack, new Achievement(ItemCategory.TankTrack, "Kill_With_Tank_Tracks", 1)},
            {ItemCategory.Hover, new Achievement(ItemCategory.Hover, "Kill_With_Hover", 1)}
        };

        /// <summary>
        /// Count 5 is compared against the count the caller passes to ActivatedModule; nothing in
        /// this class tallies activations.
        /// </summary>
        protected static readonly Dictionary<ItemCategory, Achievement> USE_MODULE_ACHIEVEMENTS = new Dictionary<ItemCategory, Achievement> {
            {ItemCategory.ShieldModule, new Achievement(ItemCategory.ShieldModule, "5_Activate_Shield", 5)},
            {ItemCategory.GhostModule, new Achievement(ItemCategory.GhostModule, "Activate_Ghost_5_times", 5)},
            {ItemCategory.EmpModule, new Achievement(ItemCategory.EmpModule, "Activate_EMP_5_times", 5)},
            {ItemCategory.BlinkModule, new Achievement(ItemCategory.BlinkModule, "Activate_Blink_5_times", 5)},
            {ItemCategory.EnergyModule, new Achievement(ItemCategory.EnergyModule, "Activate_Energy_5_times", 5)},
            {ItemCategory.WindowmakerModule, new Achievement(ItemCategory.WindowmakerModule, "Activate_Windowmaker_5_times", 5)}
        };

        /// <summary>
        /// The seven movement categories here also appear in KILL_ACHIEVEMENTS, so the same
        /// category can feed a play stat and a kill stat independently.
        /// </summary>
        protected static readonly Dictionary<ItemCategory, Achievement> PLAY_ACHIEVEMENTS = new Dictionary<ItemCategory, Achievement> {
            {ItemCategory.Rotor, new Achievement(ItemCategory.Rotor, "Play_House_With_Rotor", 1)},
            {ItemCategory.MechLeg, new Achievement(ItemCategory.MechLeg, "Play_House_With_Legs", 1)},
            {ItemCategory.InsectLeg, new Achievement(ItemCategory.InsectLeg, "Play_House_With_Insect_Legs", 1)},
            {ItemCategory.Wing, new Achievement(ItemCategory.Wing, "Play_House_With_Wing", 1)},
            {ItemCategory.Wheel, new Achievement(ItemCategory.Wheel, "Play_House_With_Wheels", 1)},
            {ItemCategory.TankTrack, new Achievement(ItemCategory.TankTrack, "Play_House_With_Tank_Tracks", 1)},
            {ItemCategory.Hover, new Achievement(ItemCategory.Hover, "Play_House_With_Hover", 1)}
        };

        public void CompletedTutorial() {
            CompleteAchievement(Complete_Tutorial);
        }

        public void CompletedBattleWithFullParty() {
            AddAchievementStat(Stat_Win_FullParty);
        }

        public void CapturedPoint() {
            AddAchievementStat(Stat_CapturePoint);
        }

        public void CompletedHealFrom20To100() {
            AddAchievementStat(Stat_Heal_20_To_100);
        }

        public void CompletedKillWithTeslaAfterDecloaked() {
            CompleteAchievement(Kill_Tesla_After_2Sec_Decloak);
        }

        public void ReachedMastery10OnCRFBot() {
            CompleteAchievement(Earn_Mastery_10_CRF_Bot);
        }

        /// <summary>
        /// The count is forwarded unchanged, so zero or a negative value reaches AddAchievementStat
        /// as-is.
        /// </summary>
        public void EarnRobitsFromCRF(int count) {
            AddAchievementStat(Stat_Earn_Robits_CRF, count);
        }

        /// <summary>
        /// Tiers are cumulative: every tier at or below badgeIndex is completed, lowest first. For
        /// example, 2 completes bronze, silver and gold. Because badgeIndex is unsigned, any call
        /// completes at least bronze, and any value of 4 or more completes all five.
        /// </summary>
        public void UnlockedBadge(uint badgeIndex) {
            if (badgeIndex >= 0) {
                Utility.Console.Log("Progressing achievement from league: bronze");
                CompleteAchievement(Earn_BronzeLeague);
            }
            if (badgeIndex >= 1) {
                Utility.Console.Log("Progressing achievement from league: silver");
                CompleteAchievement(Earn_SilverLeague);
            }
            if (badgeIndex >= 2) {
                Utility.Console.Log("Progressing achievement from league: gold");
                CompleteAchievement(Earn_GoldLeague);
            }
            if (badgeIndex >= 3) {
                Utility.Console.Log("Progressing achievement from league: diamond");
                CompleteAchievement(Earn_DiamondLeague);
            }
            if (badgeIndex >= 4) {
                Utility.Console.Log("Progressing achievement from league: protonium");
                CompleteAchievement(Earn_ProtoniumLeague);
            }
        }

        /// <summary>
        /// Adds count to a numeric stat instead of unlocking directly; the default of 1 suits
        /// single events.
        /// </summary>
        protected abstract void AddAchievementStat(string achievementID, int count = 1);

        /// <summary>
        /// Only the seven categories in PLAY_ACHIEVEMENTS count; for example, a battle with Laser
        /// does nothing. Each battle adds exactly 1.
        /// </summary>
        public void CompletedBattle(ItemCategory itemCategory) {
            Achievement achievement;
            if (PLAY_ACHIEVEMENTS.TryGetValue(itemCategory, out achievement)) {
                AddAchievementStat(achievement.AchievementId, 1);
            }
        }

        /// <summary>
        /// No tally is kept here, so the caller must pass the running total. For ShieldModule,
        /// count 4 does nothing, while 5 or more completes "5_Activate_Shield". Any later call at
        /// or above the threshold requests the unlock again.
        /// </summary>
        public void ActivatedModule(ItemCategory moduleCategory, int count = 1) {
            Achievement achievement;
            if (USE_MODULE_ACHIEVEMENTS.TryGetValue(moduleCategory, out achievement)) {
                if (count >= achievement.Count) {
                    CompleteAchievement(achievement.AchievementId);
                }
            }
        }

        /// <summary>
        /// Each kill with a category in KILL_ACHIEVEMENTS adds 1 to that category's stat; other
        /// categories are ignored.
        /// </summary>
        public void MadeAKill(ItemCategory itemCategory) {
            Achievement achievement;
            if (KILL_ACHIEVEMENTS.TryGetValue(itemCategory, out achievement)) {
                AddAchievementStat(achievement.AchievementId, 1);
            }
        }

        /// <summary>
        /// Uses a literal ID rather than one of the constants above.
        /// </summary>
        public void EarnFirstCampaign()
        {
            CompleteAchievement("Earn_New1");
        }
    }
}
