using UnityEngine;

/// <summary>
/// A crack decal projector that puts itself away once its time is up: it deactivates its object
/// after the duration it was spawned with.
/// </summary>
internal sealed class CrackDecalProjectorAutoRecycleBehaviour : MonoBehaviour
{
	float _duration;
	float _elapsed;

	internal void SetBaseDuration(float duration)
	{
		_duration = duration;
		_elapsed = 0f;
	}

	void Update()
	{
		_elapsed += Time.deltaTime;
		if (_elapsed >= _duration)
		{
			gameObject.SetActive(false);
		}
	}
}
