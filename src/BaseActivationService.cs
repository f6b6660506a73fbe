using UnityEngine;

/// <summary>
/// Turns on a spawned machine or base once it is registered; enemies and allies alike.
/// </summary>
internal sealed class BaseActivationService
{
	public void Activate(bool isEnemy, GameObject root)
	{
		root.SetActive(true);
	}
}
