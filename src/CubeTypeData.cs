using UnityEngine;

/// <summary>
/// A cube type: its persistent data and the prefab it is built from.
/// </summary>
internal sealed class CubeTypeData
{
	public readonly PersistentCubeData cubeData;
	public readonly GameObject prefab;

	public CubeTypeData(PersistentCubeData cubeData, GameObject prefab)
	{
		this.cubeData = cubeData;
		this.prefab = prefab;
	}
}
