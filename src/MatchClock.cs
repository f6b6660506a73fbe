using UnityEngine;

/// <summary>
/// The match clock: the time the current game starts at, told by the lobby, and the time left
/// until then (never below zero).
/// </summary>
internal sealed class MatchClock : ILobbyServiceLayer
{
	float _gameStartTime;

	internal void SetGameStartTime(float gameStartTime)
	{
		_gameStartTime = gameStartTime;
	}

	public float timeUntilCurrentGameStart()
	{
		return Mathf.Max(0f, _gameStartTime - Time.time);
	}
}
