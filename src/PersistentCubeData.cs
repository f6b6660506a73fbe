using System.Collections.Generic;

/// <summary>
/// The stored data of a cube type: its id, category, item descriptor and type, health, health
/// boost, CPU rating, ranking and the extra stats shown for it.
/// </summary>
internal sealed class PersistentCubeData
{
	public readonly CubeTypeID cubeType;
	public readonly CubeCategory category;
	public readonly ItemDescriptor itemDescriptor;
	public readonly ItemType itemType;
	public readonly float health;
	public readonly float healthBoost;
	public readonly uint cpuRating;
	public readonly int cubeRanking;
	public readonly Dictionary<string, object> displayStats;

	public PersistentCubeData(CubeTypeID cubeType, CubeCategory category, ItemDescriptor itemDescriptor, ItemType itemType, float health, float healthBoost, uint cpuRating, int cubeRanking, Dictionary<string, object> displayStats)
	{
		this.cubeType = cubeType;
		this.category = category;
		this.itemDescriptor = itemDescriptor;
		this.itemType = itemType;
		this.health = health;
		this.healthBoost = healthBoost;
		this.cpuRating = cpuRating;
		this.cubeRanking = cubeRanking;
		this.displayStats = displayStats;
	}
}
