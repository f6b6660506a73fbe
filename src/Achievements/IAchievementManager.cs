namespace Achievements
{
    public interface IAchievementManager
    {
        // Every tutorial command
        void CompletedTutorial();
        // Client only
        void CompletedBattleWithFullParty();

        // Challenger only:
        void CompletedHealFrom20To100();

        // Accelerator only:
        void CompletedKillWithTeslaAfterDecloaked();

        void CapturedPoint();
        
        // From Module Shields, Ghost, Blink, EMP - CRF
        void ActivatedModule(ItemCategory moduleCategory, int count = 1);
        /// <summary>
        /// Keyed by the ItemCategory of the item involved, so ItemCategory's numeric bands apply
        /// here too.
        /// </summary>
        void MadeAKill(ItemCategory itemCategory);
        void CompletedBattle(ItemCategory itemCategory);
        /// <summary>
        /// badgeIndex is unsigned, so a negative index can't be passed.
        /// </summary>
        void UnlockedBadge(uint badgeIndex);
        void ReachedMastery10OnCRFBot();
        void EarnRobitsFromCRF(int count); 
        void EarnFirstCampaign();
    }
}
