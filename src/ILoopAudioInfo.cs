/// <summary>
/// Read-only loop audio event name and parameter name strings.
/// </summary>
interface ILoopAudioInfo
{
    string loopAudioEvent {get;}
    string loopAudioParameter {get;}
}
