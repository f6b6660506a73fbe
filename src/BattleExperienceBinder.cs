/*
 * Binds each text label on a battle-experience view to one kind of experience value from a shared
 * context, then passes the same context to the level view found among the view's children.
 * BindExperience calls BindLabel once per label. Each call asks the injected factory to create a
 * text-label component over the target GameObject, then tells the resulting label which value kind
 * to show. The factory must be injected before BindExperience runs, because BindLabel reads it
 * through Presenter.
 */
using Mothership.GUI;
using Svelto.IoC;
using UnityEngine;

internal sealed class BattleExperienceBinder
{
    public BattleExperienceBinder()
    {
    }

    private IGuiComponentFactory componentFactory;

    [Inject]
    internal IGuiComponentFactory Presenter
    {
        get
        {
            return componentFactory;
        }
        private set
        {
            componentFactory = value;
        }
    }

    public void BindExperience(BattleExperienceView view, ExperienceContext context)
    {
        BindLabel(view.battleExperienceLabel, context, ExperienceKind.BATTLE_XP);
        BindLabel(view.partyBonusLabel, context, ExperienceKind.PARTY_XP);
        BindLabel(view.tierBonusLabel, context, ExperienceKind.TIER_XP);
        BindLabel(view.premiumExperienceLabel, context, ExperienceKind.PREMIUM_XP);
        BindLabel(view.totalLabel, context, ExperienceKind.TOTAL_GAINED_XP);
        BindLabel(view.playerRobitsLabel, context, ExperienceKind.ROBITS);
        BindLabel(view.playerPremiumRobitsLabel, context, ExperienceKind.PREMIUM_ROBITS);
        BindLabel(view.partyBonusCaptionLabel, context, ExperienceKind.PARTY_XP_CAPTION);
        BindLabel(view.premiumExperienceCaptionLabel, context, ExperienceKind.PREMIUM_CAPTION);
        BindLabel(view.tierBonusCaptionLabel, context, ExperienceKind.TIER_XP_CAPTION);
        // The premium caption kind is used for two labels: the premium experience caption and the
        // premium robits caption.
        BindLabel(view.playerPremiumRobitsCaptionLabel, context, ExperienceKind.PREMIUM_CAPTION);
        BindLabel(view.longPlayReductionCaptionLabel, context, ExperienceKind.LONG_PLAY_REDUCTION_CAPTION);
        BindLabel(view.longPlayReductionLabel, context, ExperienceKind.LONG_PLAY_REDUCTION_ACTUAL_AMOUNT);
        BindLabel(view.seasonExperienceLabel, context, ExperienceKind.SEASON_XP);
        BindLabel(view.clanAverageExperienceLabel, context, ExperienceKind.CLAN_AVERAGE_XP);
        BindLabel(view.clanTotalExperienceLabel, context, ExperienceKind.CLAN_TOTAL_XP);
        BindLabel(view.clanRobitsLabel, context, ExperienceKind.CLAN_ROBITS);
        // GetComponentInChildren also searches the view's own GameObject. Levels are shown only
        // after every label has been bound.
        Mothership.GUI.BattleExperienceLevelView levelView = ((Component)view).GetComponentInChildren<Mothership.GUI.BattleExperienceLevelView>();
        levelView.presenter.ShowLevels(context);
    }

    private void BindLabel(GameObject target, ExperienceContext context, ExperienceKind kind)
    {
        GuiComponent component = Presenter.CreateComponent(Robocraft.GUI.GUIComponentType.TextLabel, context, target, false);
        // The created view is cast directly, so a component whose view is not a LabelView throws
        // InvalidCastException here.
        LabelView label = (LabelView)(object)component.guiView;
        label.FindLabel();
        // The kind is passed as its underlying integer value.
        label.SetValueKind((int)kind);
    }
}
