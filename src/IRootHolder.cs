/// <summary>
/// Holds a settable Root GameObject reference for the implementing object.
/// </summary>
internal interface IRootHolder
{
  UnityEngine.GameObject Root { get; set; }
}
