/// <summary>
/// Input handler that is enabled, disabled, polled and reset, and remaps an action through Rewired
/// controller maps.
/// </summary>
internal interface IInputHandler
{
  void Enable();

  void Disable();

  bool IsEnabled();

  void Poll();

  void Reset();

  void RemapAction(int actionId, Rewired.ControllerType controllerType, Rewired.ControllerMap controllerMap, Rewired.ActionElementMap actionElementMap);
}
