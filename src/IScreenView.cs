/// <summary>
/// Exposes a main UIPanel, a center UIWidget and a ShowScreen bool set-dispatcher.
/// </summary>
internal interface IScreenView
{
  UIPanel MainPanel { get; }

  UIWidget CenterWidget { get; }

  Svelto.ECS.DispatchOnSet<bool> ShowScreen { get; }
}
