/*
 * Checks which achievements AchievementManager completes or counts, by subclassing it with
 * Recorder. Recorder overrides the two protected hooks to append each call to a list, and the test
 * compares those lists.
 */
using System.Collections.Generic;
using Achievements;
using Xunit;

public class ServerAchievementTests
{
    sealed class Recorder : AchievementManager
    {
        public readonly List<string> completed = new List<string>();
        public readonly List<string> stats = new List<string>();

        protected override void CompleteAchievement(string achievementID)
        {
            completed.Add(achievementID);
        }

        protected override void AddAchievementStat(string achievementID, int count = 1)
        {
            stats.Add(achievementID + "+" + count);
        }
    }

    [Fact]
    public void AchievementsFollowTheirCategoryTablesThresholdsAndLeagueOrder()
    {
        var achievements = new Recorder();
        // Unlocking badge 2 completes each league up to gold, lowest first.
        achievements.UnlockedBadge(2);
        Assert.Equal(new[] { AchievementManager.Earn_BronzeLeague, AchievementManager.Earn_SilverLeague, AchievementManager.Earn_GoldLeague }, achievements.completed);

        achievements.completed.Clear();
        // Of these three calls, only the second shield one completes an achievement, and the laser
        // call completes none.
        achievements.ActivatedModule(ItemCategory.ShieldModule, 4);
        achievements.ActivatedModule(ItemCategory.ShieldModule, 5);
        achievements.ActivatedModule(ItemCategory.Laser, 9);
        Assert.Equal(new[] { "5_Activate_Shield" }, achievements.completed);

        // Only the laser kill and the hover battle produce stats, and the robits amount is passed
        // on as the stat's count.
        achievements.MadeAKill(ItemCategory.Laser);
        achievements.MadeAKill(ItemCategory.ShieldModule);
        achievements.CompletedBattle(ItemCategory.Laser);
        achievements.CompletedBattle(ItemCategory.Hover);
        achievements.EarnRobitsFromCRF(30);
        Assert.Equal(new[] { "12_Kill_With_Laser+1", "Play_House_With_Hover+1", AchievementManager.Stat_Earn_Robits_CRF + "+30" }, achievements.stats);
    }
}
