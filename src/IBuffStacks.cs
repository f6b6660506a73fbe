/// <summary>
/// Stack index, expiry time, per-stack damage and max stacks, plus a set-dispatcher for stackable
/// hits.
/// </summary>
internal interface IBuffStacks
{
  int currentStackIndex { get; set; }

  float buffStackExpireTime { get; set; }

  int buffDamagePerStack { get; set; }

  int buffMaxStacks { get; set; }

  Svelto.ECS.DispatchOnSet<bool> stackableHit { get; }
}
