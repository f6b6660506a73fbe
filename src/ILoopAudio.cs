/// <summary>
/// Read-only string names of a loop audio event and its parameter.
/// </summary>
internal interface ILoopAudio
{
  string loopAudioEvent { get; }

  string loopAudioParameter { get; }
}
