/// <summary>
/// Two parameterless calls, Start and Stop, with nothing else in the contract.
/// </summary>
internal interface IStartStop
{
  void Start();

  void Stop();
}
