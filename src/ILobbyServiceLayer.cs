/// <summary>
/// The match clock: the time left until the current game starts.
/// </summary>
internal interface ILobbyServiceLayer
{
	float timeUntilCurrentGameStart();
}
