using UnityEngine;

/// <summary>
/// The effect a weapon's hit shows on one kind of target: the prefabs for hits by others, by the
/// local player and on enemies, and the sound events.
/// </summary>
internal interface IImpactEffectComponent
{
    GameObject prefab { get; }
    GameObject prefabMine { get; }
    GameObject prefab_E { get; }
    string audioEvent { get; }
    string audioEventHitMe { get; }
    string audioEventEnemyHitOther { get; }
}
