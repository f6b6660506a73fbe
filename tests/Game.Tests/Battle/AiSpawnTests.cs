/*
 * Spawns an AI bot through SpawnEnemyCommand from a hand-built BaseSlot. It then checks that a
 * WeaponOrderCommand whose order names the bot's id sets the bot's selected weapon.
 */
using Simulation.SinglePlayer;
using Svelto.Command;
using UnityEngine;
using Xunit;

public class AiSpawnTests
{
    [Fact]
    public void ASpawnedBotFightsWithTheWeaponItsLastOrderSelected()
    {
        using BattleScene scene = new BattleScene();
        GameObject root = new GameObject();
        Rigidbody body = new GameObject().AddComponent<Rigidbody>();
        body.transform.parent = root.transform;
        BaseSlot slot = new BaseSlot { id = 4242, root = root, rigidbody = body, machineMap = new MachineMap(), pivot = root.transform, input = new AIInputWrapper(),
            collisionSlots = new MachineCollisionSlots { collisionGraph = new WeaponSlot(null, null, new ConnectionGraphConfiguration()), projectileCollision = new ProjectileSlot() },
            motion = new MotionState { muzzleTransform = root.transform, targetTransform = root.transform } };
        ICommandFactory commands = scene.Build<ICommandFactory>();
        SpawnEnemyCommand spawn = commands.Build<SpawnEnemyCommand>();
        // Configure is given 7 as its first number, yet the entity is later found under the slot's
        // id of 4242.
        spawn.Configure(7, 1, "bot", slot, 25f, 90f, false, -1, false, false);
        spawn.Execute();
        BattleScene.Run(1);
        AIAgentDataComponentsNode bot = scene.db.QueryEntityView<AIAgentDataComponentsNode>(4242);
        // Before any order, the bot has no selected weapon.
        Assert.Null(bot.selectedWeaponComponent.itemDescriptor);

        ItemDescriptor rail = new NonActivatableItemDescriptor(ItemCategory.Rail, ItemSize.T1);
        OrderContext order = new OrderContext();
        order.Set(4242, rail);
        WeaponOrderCommand select = commands.Build<WeaponOrderCommand>();
        select.Inject(order);
        select.Execute();
        // The bot holds the very descriptor the order carried.
        Assert.Same(rail, bot.selectedWeaponComponent.itemDescriptor);
    }
}
