/*
 * Read-only access to a default and an enemy activation VFX prefab, a VFX anchor Transform and an
 * Animator.
 */
using UnityEngine;

interface IActivationVfxHolder
{
    GameObject activationVfxPrefab
    {
        get;
    }

    GameObject enemyActivationVfxPrefab
    {
        get;
    }

    Transform vfxAnchor
    {
        get;
    }

    Animator animatorComponent
    {
        get;
    }
}
