/*
 * Creates and reuses EMP main-beam objects through an injected pool keyed by prefab name. The
 * stored prefab is what the cached factory delegate clones, so PreallocateBeams or SpawnBeam has
 * to set it before the pool can call the delegate. Spawned beams are placed, scaled, given an
 * animation speed and a reference back to the pool, and then activated.
 */
using Svelto.Factories;
using Simulation;
using Svelto.IoC;
using System;
using Simulation.Hardware.Weapons;
using Simulation.SinglePlayerModes;
using TutorialMode;
using UnityEngine;

sealed class EmpBeamPoolController
{
    [Inject]
    public IGameObjectFactory GameObjectFactory
    {
        get => _objectFactory;
        set => _objectFactory = value;
    }
    [Inject]
    public EmpMainBeamPool BeamPool
    {
        get => _pool;
        set => _pool = value;
    }
    IGameObjectFactory _objectFactory;
    EmpMainBeamPool _pool;

    /// <summary>
    /// Built once in the constructor, so every pool call reuses the same delegate.
    /// </summary>
    Func<EmpMainBeamBehaviour> _createFunc;

    GameObject _basePrefab;

    public EmpBeamPoolController()
    {
        _createFunc = CreateEmpMainBeamInternal;
    }

    public void PreallocateBeams(GameObject basePrefab, int preallocation)
    {
        _basePrefab = basePrefab;
        BeamPool.Preallocate(_basePrefab.name, preallocation, _createFunc);
    }

    public EmpMainBeamBehaviour SpawnBeam(GameObject basePrefab, Vector3 position, float animSpeed, Vector3 scale)
    {
        // Set before Use so that, if the pool has nothing free under this name and calls the
        // factory, the new instance clones this prefab.
        this._basePrefab = basePrefab;
        var effect = BeamPool.Use(_basePrefab.name, _createFunc);
        effect.transform.position = position;
        effect.transform.localScale = scale;
        effect.SetAnimationSpeed(animSpeed);
        effect.SetPool(BeamPool);
        effect.gameObject.SetActive(true);
        return effect;
    }
    
    EmpMainBeamBehaviour CreateEmpMainBeamInternal()
    {
        var instantiate = UnityEngine.Object.Instantiate(_basePrefab);
        instantiate.name = _basePrefab.name;
        // New instances start inactive, and SpawnBeam activates them after placing them.
        instantiate.SetActive(false);
        return instantiate.GetComponent<EmpMainBeamBehaviour>();
    }
}
