/*
 * Holds two reusable collider lists and an owner team id; Reset clears both lists and sets a new
 * owner, so one instance can be refilled without allocating new lists.
 */
#nullable disable
using Svelto.DataStructures;
using UnityEngine;

internal sealed class ColliderBuffer2
{
  private FasterList<Collider> Colliders { get; set; }

  private FasterList<Collider> Triggers { get; set; }

  private int OwnerId { get; set; }

  /// <summary>
  /// Chains to the main constructor with an owner id of -1.
  /// </summary>
  public ColliderBuffer2()
    : this(-1)
  {
  }

  public ColliderBuffer2(int ownerTeamId)
  {
    SetColliders(new FasterList<Collider>());
    SetTriggers(new FasterList<Collider>());
    SetOwnerId(ownerTeamId);
  }

  public FasterList<Collider> GetColliders() => Colliders;

  private void SetColliders(FasterList<Collider> colliders) => Colliders = colliders;

  public FasterList<Collider> GetTriggers() => Triggers;

  private void SetTriggers(FasterList<Collider> colliders) => Triggers = colliders;

  public int GetOwnerId() => OwnerId;

  private void SetOwnerId(int ownerTeamId) => OwnerId = ownerTeamId;

  public void Reset(int ownerTeamId)
  {
    // Clears in place rather than replacing the lists, so lists already obtained from GetColliders
    // or GetTriggers are the same, now empty, objects.
    GetColliders().Clear();
    GetTriggers().Clear();
    SetOwnerId(ownerTeamId);
  }
}
