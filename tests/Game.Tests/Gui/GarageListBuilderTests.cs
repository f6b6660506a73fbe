/*
 * Runs GarageListBuilder from a BattleScene program against a RobotConfigListDisplayImplementor
 * holding one item template per cosmetic category and a list parent scaled by 2. Three categories
 * are passed with SpawnEffects as the iterated list. The test checks each built item's label,
 * name, icon visibility, activation, scale and entity view, then checks that
 * InitialiseConfigurationDisplay keys the configuration panel by its display object's id.
 */
using System.Collections.Generic;
using System.Linq;
using Mothership.RobotConfiguration;
using UnityEngine;
using Xunit;

// The program's garage list builder (as host/ starts the program) on the robot configuration lists' objects.
public class GarageListBuilderTests
{
    [Fact]
    public void BuildsAnItemEntityFromEachCategorysTemplateShowingTheIconOnlyForTheIteratedList()
    {
        using GuiScene scene = new GuiScene();
        using BattleScene start = new BattleScene();
        // Each template is inactive and has a display implementor whose name label and icon child
        // are set through private fields.
        GameObject Template(string name)
        {
            GameObject template = scene.Make(name, null, false);
            template.AddComponent<RobotConfigListItemDisplayImplementor>();
            GuiScene.Set(template.GetComponent<RobotConfigListItemDisplayImplementor>(), "nameLabel", template.AddComponent<UILabel>());
            GuiScene.Set(template.GetComponent<RobotConfigListItemDisplayImplementor>(), "icon", scene.Make("icon", template));
            return template;
        }
        Transform parent = scene.Make("list").transform;
        // The parent is scaled so that items built at unit scale can be told apart from ones
        // inheriting the parent's size.
        parent.localScale = new Vector3(2f, 2f, 2f);
        RobotConfigListDisplayImplementor lists = scene.Wired<RobotConfigListDisplayImplementor>(null, "_mothershipBaylistItemTemplate", Template("bay"), "_spawnEffectslistItemTemplate", Template("spawn"),
            "_deathEffectslistItemTemplate", Template("death"), "_listParent", parent);

        start.Build<GarageListBuilder>().CreateListItems(new List<RobotConfigCosmeticCategories.RobotConfigCategory> { new RobotConfigCosmeticCategories.RobotConfigCategory("bay_gold", ListGroupSelection.MothershipBaySkin), new RobotConfigCosmeticCategories.RobotConfigCategory("spawn_fire", ListGroupSelection.SpawnEffects), new RobotConfigCosmeticCategories.RobotConfigCategory("death_ice", ListGroupSelection.DeathEffects) },
            lists, ListGroupSelection.SpawnEffects, null);
        GuiScene.Frames();

        Transform[] items = Enumerable.Range(0, 3).Select(i => parent.GetChild(i)).ToArray();
        Assert.Equal(new[] { "bay_gold", "spawn_fire", "death_ice" }, items.Select(t => t.GetComponent<UILabel>().text));
        // Each item is renamed after its category name instead of keeping its template's name.
        Assert.Equal(new[] { "bay_gold", "spawn_fire", "death_ice" }, items.Select(t => t.name));
        Assert.Equal(new[] { false, true, false }, items.Select(t => t.Find("icon").gameObject.activeSelf));
        // Items are active even though their templates are inactive.
        Assert.All(items, t => Assert.True(t.gameObject.activeSelf && t.localScale == Vector3.one));
        // Item entity views are keyed by each item's GameObject instance id.
        Assert.Same(items[2].GetComponent<RobotConfigListItemDisplayImplementor>(), start.db.QueryEntityView<RobotConfigListItemEntityView>(items[2].gameObject.GetInstanceID()).listItem);
        GameObject display = scene.Make("configuration");
        RobotConfigurationDisplayImplementor implementor = scene.Add<RobotConfigurationDisplayImplementor>("panel", display);
        start.Build<GarageListBuilder>().InitialiseConfigurationDisplay(display);
        // The panel's entity id is the display object's instance id, not the panel component's own
        // object.
        Assert.Equal(display.GetInstanceID(), implementor.entityID);
    }
}
