/// <summary>
/// Exposes a change dispatcher carrying the boolean isMouseOver state to listeners.
/// </summary>
internal interface IHoverState
{
  Svelto.ECS.DispatchOnChange<bool> isMouseOver { get; }
}
