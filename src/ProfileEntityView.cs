/*
 * An entity view that exposes a profile's data and stats as public fields.
 */
using Svelto.ECS;
using UnityEngine;
using UnityEngine.SceneManagement;

internal sealed class ProfileEntityView : EntityView
{
    public ProfileEntityView()
    {
    }

    public ProfileData data;

    public ProfileStats stats;
}
