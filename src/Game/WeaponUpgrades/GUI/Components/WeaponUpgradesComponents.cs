/*
 * Contracts for the loadout and weapon-upgrade screen. LoadoutElementType tells a weapon from a
 * module, ILoadoutDetailsComponent drives the details panel with its rating and XP bars, tweens,
 * rank badges and upgrade button, and ILoadoutWidgetComponent describes each weapon or module
 * entry with its rank, power, XP and selection state. Input comes back through DispatchOnSet
 * values such as button clicks and animation-playing flags.
 */
using Simulation;
using Svelto.ECS;
using UnityEngine;

namespace Game.WeaponUpgrades.GUI.Components
{
    /// <summary>
    /// None is the zero default, meaning neither a weapon nor a module is set.
    /// </summary>
    public enum LoadoutElementType
    {
        None,
        Weapon,
        Module
    }

    public interface ILoadoutDetailsComponent
    {
        string RatingValueLabel { set; }

        string XpValueLabel { set; }

        string RankSpriteName { set; }

        string ModuleDescriptionLabel { set; }

        /// <summary>
        /// Both get and set, unlike the label properties, so code can read the current fill back.
        /// </summary>
        float RatingBarValue { set; get; }

        float XpBarValue { set; get; }
        
        float RatingBarWidth { get; }

        float XpBarWidth { get; }

        float RatingBarContainerHorizontalPosition { get; }

        float XpBarContainerHorizontalPosition { get; }
        
        float RatingBarParticlesHorizontalPosition { set; }
        
        float XpBarParticlesHorizontalPosition { set; }

        /// <summary>
        /// Kept on the component so a later update can reach the running tween.
        /// </summary>
        DG.Tweening.Tween RatingTween { set; get; }

        DG.Tweening.Tween PowerTween { set; get; }

        RankBadges RankBadges { get; }

        UnityEngine.GameObject GameObject { get; }
        
        UnityEngine.Animator WeaponUpgradeButtonAnimator { get; }

        /// <summary>
        /// DispatchOnSet notifies on every assignment, so each repeated click reaches listeners.
        /// </summary>
        DispatchOnSet<bool> WeaponUpgradeButtonClicked { get; }

        DispatchOnSet<bool> IsRatingBarAnimationPlaying { get; }

        DispatchOnSet<bool> IsXpBarAnimationPlaying { get; }

        LoadoutElementType LoadoutElementType { set; }

        string MinorRankLabelValue { set; }

        string PowerLabelValue { set; }

        int RankBarColorIndex { set; }

        bool HighestRatingWeaponSelected { set; }
    }

    public interface ILoadoutWidgetComponent
    {
        int SortIndex { get; }

        int MinorRankIndex { get; set; }

        int RankIndex { get; set; }

        int MajorRankIndex { get; set; }

        int BadgeAnimationParticleIndex { set; }

        int PowerIndex { get; set; }

        double WeaponXp { get; set; }

        ItemSize WeaponSize { get; set; }

        ItemCategory WeaponCategory { get; set; }

        string WeaponNameLabel { set; }

        string RankSpriteName { set; }

        string WeaponSpriteName { set; }

        bool IsSelected { get; set; }

        bool IsReadyToBeUpgraded { set; }

        bool IsInteractive { set; }

        LoadoutElementType LoadoutElementType { get; set; }

        DispatchOnSet<bool> PlayBadgeAnimation { get; }

        DispatchOnSet<bool> WeaponButtonClicked { get; }

        DispatchOnSet<bool> HasTheHighestRating { get; }
        
        DispatchOnSet<int> WeaponRating { get; }

        RankBadges RankBadges { get; }
    }
}
