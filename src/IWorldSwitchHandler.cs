/// <summary>
/// World switch coordinator: registers start and end callbacks receiving a WorldSwitchMode, and
/// exposes a parallel task collection, the current, previous and target modes, and switching and
/// paused flags.
/// </summary>
internal interface IWorldSwitchHandler
{
  void OnSwitchStarted(System.Action<WorldSwitchMode> callback);

  void OnSwitchEnded(System.Action<WorldSwitchMode> callback);

  Svelto.Tasks.ParallelTaskCollection GetTaskCollection();

  WorldSwitchMode GetCurrentMode();

  WorldSwitchMode GetPreviousMode();

  WorldSwitchMode GetTargetMode();

  bool IsSwitching();

  bool IsPaused();
}
