using Svelto.ECS;
using Svelto.Tasks;
using UnityEngine;

namespace Game.RoboPass.GUI.Components
{
    public interface IBattleSummaryAnimationComponent
    {
        // Walk value; no need for DO anim as the Battle summary UI screen values will be initialised when the progress tweening is complete
        // and also each time this sequence is triggered (i.e. when a new value is set for NewProgress)
        float CurrentProgress { set; }
        
        // Walk value; no need for DOAnim as the progress is walked instead
        float NewProgress { get; set; }
        
        // New progress tween duration
        float NewProgressTweenDuration { get; }

        // Object that is controlled (transform)
        GameObject GameObject { get; }
    }

    /// <summary>
    /// Two separate triggers, one per panel, so a listener can tell which Buy Now button was
    /// clicked.
    /// </summary>
    public interface IBattleSummaryRewardItemPurchaseComponent
    {
        DispatchOnSet<bool> SummaryPanelBuyNowClicked { get; }
        DispatchOnSet<bool> RewardsPanelBuyNowClicked { get; }
    }

    /// <summary>
    /// ItemScreenType and IsDeluxe are read-only; every display field is set-only.
    /// </summary>
    public interface IRoboPassBattleSummaryRewardItemComponent
    {
        Implementors.RobopassRewardItemScreenType ItemScreenType { get; }
        
        string ItemName { set; }
        
        string ItemSprite { set; }
        
        string ItemType { set; }
        
        bool IsSpriteFullSize { set; }
        
        bool ItemActive { set; }
        
        bool IsDeluxe { get; }

        // This is a temporary field until specifying actual rewards as having a lock image is in the GUI already
        bool IsLocked { set; }
    }

    /// <summary>
    /// State for the grade purchase popup. DesiredGradeIndex and the button triggers are
    /// DispatchOnSet, so listeners fire on every set, even with an unchanged value.
    /// </summary>
    public interface IRoboPassBuyGradesPopupComponent
    {
        DispatchOnSet<int> DesiredGradeIndex { get; }
        
        string DesiredGradeValue { set; }

        int TotalCost { get; set; }

        bool PrevGradeButtonActive { set; }
        
        bool NextGradeButtonActive { set; }
        
        bool XpCarryOverLabelActive { set; }
        
        int PreviousGradeIndex { get; set; }
        
        DispatchOnSet<bool> PrevGradeButtonPressed { get; }
        
        DispatchOnSet<bool> NextGradeButtonPressed { get; }
        
        DispatchOnSet<bool> BackButtonPressed { get; }
        
        DispatchOnSet<bool> BuyButtonPressed { get; }
        
        DispatchOnSet<bool> GradesBought { get; }

        bool IsShown { get; set; }

        UIGrid RewardsGrid { get; }
        
        float PopupAlpha { set; }

        UIScrollBar RewardsScrollBar { get; }

        /// <summary>
        /// Held here so a running population routine can be stopped or restarted on the same
        /// object.
        /// </summary>
        ITaskRoutine PopulateRewardsTask { get; set; }
    }

    /// <summary>
    /// Every member is set-only: this component receives reward display data and exposes nothing
    /// back.
    /// </summary>
    public interface IRoboPassBuyGradesRewardComponent
    {
        bool IsActive { set; }

        bool IsSpriteFullSize { set; }

        bool IsLocked { set; }

        bool IsDeluxe { set; }

        string ItemSprite { set; }

        string ItemName { set; }

        string ItemCategory { set; }
    }
}
