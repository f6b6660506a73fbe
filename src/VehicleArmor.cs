/*
 * Supplies primary and secondary prefab GameObjects and a name string.
 */
using UnityEngine;

interface VehicleArmor
{
    GameObject GetPrimaryPrefab();
    GameObject GetSecondaryPrefab();
    string GetName();
}
