/// <summary>
/// Drives a PlayMaker FSM for chat: configures, attaches, sets named bool flags and event data.
/// </summary>
internal interface ChatService
{
  void SetFlag(string name, bool value);

  void SetEventData(ChatFsmEvent fsmEvent, string data);

  void Configure(PlayMakerFSM fsm, PlayMaker.PlayMakerFSMConfig config);

  void Attach(PlayMakerFSM fsm);
}
