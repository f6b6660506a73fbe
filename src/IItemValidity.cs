/// <summary>
/// Read-only flags for whether the item is valid and whether it affects max speed.
/// </summary>
internal interface IItemValidity
{
  bool isValid { get; }

  bool affectsMaxSpeed { get; }
}
