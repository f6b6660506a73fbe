using UnityEngine;

/// <summary>
/// The payload of a taunt event: the machine, the mask group and where the mask sits on it.
/// </summary>
internal sealed class TauntEventData : SerializableBase
{
    public int zkl;
    public string zkm;
    public Vector3 zkn;
    public Quaternion zko;
}
