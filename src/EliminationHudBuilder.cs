/*
 * Builds the elimination HUD and registers its parts as entities. BuildHud instantiates the HUD
 * object and registers it. It then derives the local and opposing team slots from the session's
 * user id. Those slots go to the builders for base progress, robot icons, attack warnings and the
 * capture widget, and each builder resets its widget and registers it with the entity factory.
 */
using Simulation.Elimination.GUI;
using Svelto.ECS;
using Svelto.Factories;
using Svelto.IoC;
using UnityEngine;

sealed class EliminationHudBuilder
{
    [Inject]
    public PlayerSession PlayerTeam { get; private set; }
    [Inject]
    public IGameObjectFactory GameObjectFactory { get; private set; }

    public void BuildHud(IEntityFactory factory)
    {
        var hud = this.GameObjectFactory.Build(StringLookup.Get(115415266)).GetComponent<EliminationHud>();
        factory.BuildEntity<EliminationHudEntityDescriptor>(hud.GetInstanceID(), hud);

        // The user id doubles as the local team slot, and the other slot is 1 when it is 0 and 0
        // otherwise. So id 0 gives 0 versus 1, and id 1 gives 1 versus 0.
        int mySlot = (int) this.PlayerTeam.GetUserId();
        int enemySlot = this.PlayerTeam.GetUserId() == 0u ? 1 : 0;

        BuildBaseProgress(factory, hud.allyBaseStats, mySlot);
        BuildBaseProgress(factory, hud.enemyBaseStats, enemySlot);

        BuildRobotIcons(factory, hud.allyRobotIconTemplate, hud.enemyRobotIconTemplate);
        
        BuildEnemyAttackWarnings(factory, hud.enemyAttackWarning);

        BuildCaptureWidget(factory, hud.captureWidget, mySlot, enemySlot);
    }

    void BuildBaseProgress(IEntityFactory factory, EliminationTeamBaseProgressWidget widget, int team)
    {
        // Progress is reset before registration so the bar starts empty; the entity is grouped by
        // its team.
        widget.progress = 0;
        
        factory.BuildEntityInGroup<EliminationBaseProgressWidgetEntityDescriptor>(widget.GetInstanceID(), team, widget, new
             WeaponSlotComponent(team));
    }
    
    void BuildRobotIcons(IEntityFactory factory, GameObject allyTemplate, GameObject enemyTemplate)
    {
        // Separate counters give each side its own zero-based order, so allies run 0,1,2 and
        // enemies 0,1,2 however the two sides interleave in the friend list.
        int allyIndex = 0, enemyIndex = 0;
        
        foreach (FriendRecord friend in PlayerTeam.GetFriendValues())
        {
            GameObject template;
            int index;
            
            if (friend.team == PlayerTeam.GetUserId())
            {
                template = allyTemplate;
                index = allyIndex;
                allyIndex++;
            }
            else
            {
                template = enemyTemplate;
                index = enemyIndex;
                enemyIndex++;
            }

            // Copies go under the template's parent so they join the same table, and their sibling
            // index follows the per-side order.
            GameObject instantiatedIcon = GameObject.Instantiate(template, template.transform.parent);
            instantiatedIcon.SetActive(true);
            EliminationRobotIcon icon = instantiatedIcon.GetComponent<EliminationRobotIcon>();
            icon.sortIndex = index;
            icon.transform.SetSiblingIndex(index);
            icon.alive = true;
            
            factory.BuildEntityInGroup<EliminationRobotIconEntityDescriptor>(
                instantiatedIcon.GetInstanceID(), 
                friend.team, 
                icon);
        }

        // Templates are hidden once copied so only the copies show, and each table is flagged to
        // lay out its new children again.
        allyTemplate.SetActive(false);
        enemyTemplate.SetActive(false);

        UITable allyTable = allyTemplate.GetComponentInParent<UITable>();
        allyTable.repositionNow = true;

        UITable enemyTable = enemyTemplate.GetComponentInParent<UITable>();
        enemyTable.repositionNow = true;
    }
    
    void BuildEnemyAttackWarnings(IEntityFactory factory, EliminationHudWarning warning)
    {
        factory.BuildEntity<EnemyAttackWarningEntityDescriptor>(
            warning.gameObject.GetInstanceID(),
            warning,
            new WeaponSlotComponent((int) PlayerTeam.GetUserId()));
    }
    
    void BuildCaptureWidget(IEntityFactory factory, EliminationHudCaptureWidget widget, int myTeam, int enemyTeam)
    {
        widget.shown       = false;
        widget.progress    = 0;
        widget.myTeam      = myTeam;
        widget.enemyTeam   = enemyTeam;

        factory.BuildEntity<EliminationCaptureWidgetEntityDescriptor>(
            widget.GetInstanceID(),
            widget,
            new WeaponSlotComponent(-1));
    }
}
