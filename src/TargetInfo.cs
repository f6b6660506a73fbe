/*
 * Immutable value describing one target: scene position, hull rotation and offset, target type,
 * item descriptor, several flags and an optional rigidbody. The three constructors fill different
 * subsets of fields. Any field a constructor does not assign keeps its zero default.
 */
using UnityEngine;
using Simulation.Hardware.Weapons;


internal struct TargetInfo
{
    public readonly Vector3 ScenePosition;

    public readonly Quaternion HullRot;

    public readonly Vector3 HullPosDelta;

    public readonly bool IsFFEnabled;

    public readonly bool IsMountLockingIn;

    public readonly Rigidbody CentreRb;

    public readonly TargetType TargetType;

    public readonly ItemDescriptor ItemDesc;

    public readonly bool IsBrownNoise;

    public readonly bool IsAdvanced;

    public readonly bool IsDark;

    public readonly bool IsCharge;

    public readonly int GO_ID;

    public readonly bool Show;

    public readonly bool HasStateAuthority;

    public readonly int LockingIndex;

    public readonly bool isHittingEnemy;

    public readonly bool bHitEqualizerImpact;

    /// <summary>
    /// Show defaults to true only in this constructor; the trailing flags can be left out by
    /// callers.
    /// </summary>
    public TargetInfo(TargetType targetType, ItemDescriptor ItemDesc,
    bool IsBrownNoise, bool IsDark, bool IsAdvanced, Vector3 scenePosition,
    Quaternion hullRot, Vector3 hullPosDelta, bool IsFriendFireEnabled = false,
    bool IsLock = false, bool IsCharge = false, Rigidbody FollowRB = null,
    int LockingIndex = 0, bool Shown = true, bool HasStateAuthority = false)
    {
        // Assigning a zeroed struct first gives every field a value before the rest are set, as C#
        // requires of struct constructors. GO_ID stays 0 here.
        this = new TargetInfo();
        this.ScenePosition = scenePosition;
        this.HullRot = hullRot;
        this.HullPosDelta = hullPosDelta;
        this.ItemDesc = ItemDesc;
        this.IsBrownNoise = IsBrownNoise;
        this.IsAdvanced = IsAdvanced;
        this.IsDark = IsDark;
        this.IsFFEnabled = IsFriendFireEnabled;
        this.IsMountLockingIn = IsLock;
        this.IsCharge = IsCharge;
        this.TargetType = targetType;
        this.Show = Shown;
        this.HasStateAuthority = HasStateAuthority;
        this.LockingIndex = LockingIndex;
        this.CentreRb = FollowRB;
    }

    public TargetInfo(int GO_ID, TargetType targetType, ItemDescriptor ItemDesc,
    bool IsBrownNoise, bool IsDark, bool IsAdvanced, Vector3 scenePosition,
    Quaternion hullRot, Vector3 hullPosDelta, bool IsFriendFireEnabled = false,
    bool IsLock = false, bool IsCharge = false, Rigidbody FollowRB = null,
    bool HasStateAuthority = false)
    {
        // Unlike the first constructor, this one sets GO_ID but not Show or LockingIndex, so Show
        // is false and LockingIndex is 0.
        this = new TargetInfo();
        this.ScenePosition = scenePosition;
        this.HullRot = hullRot;
        this.HullPosDelta = hullPosDelta;
        this.ItemDesc = ItemDesc;
        this.IsBrownNoise = IsBrownNoise;
        this.IsAdvanced = IsAdvanced;
        this.IsDark = IsDark;
        this.IsFFEnabled = IsFriendFireEnabled;
        this.IsMountLockingIn = IsLock;
        this.IsCharge = IsCharge;
        this.CentreRb = FollowRB;
        this.TargetType = targetType;
        this.GO_ID = GO_ID;
        this.HasStateAuthority = HasStateAuthority;
    }

    public TargetInfo(int GO_ID, Vector3 pos, Quaternion rot, Vector3 hullPosDelta)
    {
        // Only position, rotation, offset and id are set. The flags are false, TargetType holds
        // its zero value, and ItemDesc and CentreRb are null.
        this = new TargetInfo();
        ScenePosition = pos;
        HullRot = rot;
        HullPosDelta = hullPosDelta;
        this.GO_ID = GO_ID;
    }
}
