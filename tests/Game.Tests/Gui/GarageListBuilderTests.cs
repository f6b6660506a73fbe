using System.Collections.Generic;
using System.Linq;
using Mothership.RobotConfiguration;
using Svelto.ECS;
using Svelto.Factories;
using Svelto.IoC;
using UnityEngine;
using Xunit;

public class GarageListBuilderTests
{
    sealed class Lists : IRobotConfigListDisplayComponent
    {
        public GameObject mothershipBaylistItemTemplateGO { get; set; }
        public GameObject spawnEffectslistItemTemplateGO { get; set; }
        public GameObject deathEffectslistItemTemplateGO { get; set; }
        public Transform listParentTransform { get; set; }
    }

    [Fact]
    public void BuildsAnItemEntityFromEachCategorysTemplateShowingTheIconOnlyForTheIteratedList()
    {
        using GuiScene scene = new GuiScene();
        IoCContainer container = new IoCContainer();
        container.Bind<IGameObjectFactory>().AsInstance(scene);
        container.Bind<IEntityFactory>().AsInstance(scene.Root.GenerateEntityFactory());
        container.BindSelf<GarageListBuilder>();
        GameObject Template(string name)
        {
            GameObject template = scene.Make(name, null, false);
            template.AddComponent<RobotConfigListItemDisplayImplementor>();
            GuiScene.Set(template.GetComponent<RobotConfigListItemDisplayImplementor>(), "nameLabel", template.AddComponent<UILabel>());
            GuiScene.Set(template.GetComponent<RobotConfigListItemDisplayImplementor>(), "icon", scene.Make("icon", template));
            return template;
        }
        Lists lists = new Lists { mothershipBaylistItemTemplateGO = Template("bay"), spawnEffectslistItemTemplateGO = Template("spawn"), deathEffectslistItemTemplateGO = Template("death"), listParentTransform = scene.Make("list").transform };
        lists.listParentTransform.localScale = new Vector3(2f, 2f, 2f);

        container.Build<GarageListBuilder>().CreateListItems(new List<fvh.fvj> { new fvh.fvj("bay_gold", ListGroupSelection.MothershipBaySkin), new fvh.fvj("spawn_fire", ListGroupSelection.SpawnEffects), new fvh.fvj("death_ice", ListGroupSelection.DeathEffects) },
            lists, ListGroupSelection.SpawnEffects, null);
        GuiScene.Frames();

        Transform[] items = Enumerable.Range(0, 3).Select(i => lists.listParentTransform.GetChild(i)).ToArray();
        Assert.Equal(new[] { "bay_gold", "spawn_fire", "death_ice" }, items.Select(t => t.GetComponent<UILabel>().text));
        Assert.Equal(new[] { "bay_gold", "spawn_fire", "death_ice" }, items.Select(t => t.name));
        Assert.Equal(new[] { false, true, false }, items.Select(t => t.Find("icon").gameObject.activeSelf));
        Assert.All(items, t => Assert.True(t.gameObject.activeSelf && t.localScale == Vector3.one));
        Assert.Same(items[2].GetComponent<RobotConfigListItemDisplayImplementor>(), scene.Root.entityViewsDB.QueryEntityView<RobotConfigListItemEntityView>(items[2].gameObject.GetInstanceID()).listItem);
        GameObject display = scene.Make("configuration");
        RobotConfigurationDisplayImplementor implementor = scene.Add<RobotConfigurationDisplayImplementor>("panel", display);
        container.Build<GarageListBuilder>().InitialiseConfigurationDisplay(display);
        Assert.Equal(display.GetInstanceID(), implementor.entityID);
    }
}
