using Svelto.DataStructures;
using Svelto.ECS;

/// <summary>
/// Adds the implementors and entity views that depend on a machine's slot or on the game mode
/// to a machine entity being built.
/// </summary>
internal static class WeaponEntityAssembler
{
	/// <summary>
	/// The slot's own implementors (the ones its prefab carries) join the entity.
	/// </summary>
	public static void AddSlotComponents(BaseSlot slot, FasterList<object> implementors, FasterList<IEntityViewBuilder> builders, bool isLocal)
	{
		if (slot.componentList == null)
			return;

		for (int i = 0; i < slot.componentList.Count; i++)
		{
			if (slot.componentList[i] != null && implementors.Contains(slot.componentList[i]) == false)
				implementors.Add(slot.componentList[i]);
		}
	}

	/// <summary>
	/// Single-player AI machines are bots: they get the bot view.
	/// </summary>
	public static void AddGameModeComponents(GameModeType gameMode, FasterList<object> implementors, FasterList<IEntityViewBuilder> builders, bool isLocal)
	{
		if (isLocal == false && (gameMode == GameModeType.SinglePlayerTDM || gameMode == GameModeType.Campaign))
			builders.Add(new EntityViewBuilder<BotView>());
	}

	public static void Assemble(BaseSlot slot, FasterList<object> implementors, FasterList<IEntityViewBuilder> builders)
	{
		AddSlotComponents(slot, implementors, builders, false);
	}
}
