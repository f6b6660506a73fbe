/*
 * Lets behavior tree tasks share a WeaponRaycast; the implicit operator wraps a raw value in a new
 * instance.
 */
using BehaviorDesigner.Runtime;

[System.Serializable]
internal sealed class SharedAIWeaponRaycast : SharedVariable<WeaponRaycast>
{
    public static implicit operator SharedAIWeaponRaycast(WeaponRaycast value)
    {
        return new SharedAIWeaponRaycast { Value = value };
    }
}
