/// <summary>
/// Exposes a scroll view, center-on-child and spring panel, a Vector2 scroll dispatcher and a float
/// scroll value.
/// </summary>
internal interface IScrollHandles
{
  UIScrollView GetScrollView();

  UICenterOnChild GetCenterOnChild();

  SpringPanel GetSpringPanel();

  Svelto.ECS.DispatchOnSet<UnityEngine.Vector2> GetScrollDispatcher();

  float GetScrollValue();
}
