/*
 * Pools crack decal objects by prefab name and places them in the world. Preallocate and Spawn
 * both store the prefab before they call the pool. They must, because the single factory delegate
 * made in the constructor reads that field whenever the pool has to build a new instance. Each
 * instance it builds is named after the prefab and starts inactive until Spawn turns it on.
 */
using System;
using Simulation;
using Svelto.Factories;
using Svelto.IoC;
using UnityEngine;

sealed class CrackDecalPool
{
    public CrackDecalPool()
    {
        _createDecal = createCrackDecalProjectorDescriptor;
    }

	[Inject]
	public IGameObjectFactory GameObjectFactory
	{
		get;
		set;
	}

	[Inject]
	public ObjectPool2 Pool
	{
		get;
		set;
	}

	public void Preallocate(GameObject prefab, int count)
	{
        _prefab = prefab;

        this.Pool.Preallocate(prefab.name, count, _createDecal);
    }

    public CrackDecalProjectorAutoRecycleBehaviour Spawn(GameObject prefab, Vector3 position, Vector3 scale, float duration)
	{
        _prefab = prefab;

		CrackDecalProjectorAutoRecycleBehaviour decal = Pool.Use(prefab.name, _createDecal);

		// The requested height is offset by the decal's current world y before the position is
		// assigned.
		position.y += decal.transform.position.y;
		decal.transform.position = position;
		decal.SetBaseDuration(duration);
		decal.gameObject.SetActive(true);
        decal.transform.localScale = scale;

		return decal;
    }

    CrackDecalProjectorAutoRecycleBehaviour createCrackDecalProjectorDescriptor()
    {
          GameObject decal = GameObjectFactory.Build(_prefab);

            decal.name = _prefab.name;
            decal.SetActive(false);
            return decal.GetComponent<CrackDecalProjectorAutoRecycleBehaviour>();
    }

    readonly Func<CrackDecalProjectorAutoRecycleBehaviour> _createDecal;
    GameObject _prefab;
}
