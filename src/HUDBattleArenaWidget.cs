using UnityEngine;

/// <summary>
/// The HUD widget of a battle arena objective: its health bar (eased towards the new value when
/// animated), the bar's container and the alert label.
/// </summary>
internal sealed class HUDBattleArenaWidget : MonoBehaviour
{
	public GameObject sliderContainer;

#pragma warning disable 649
	[SerializeField] UIProgressBar healthBar;
	[SerializeField] UILabel extraInfoLabel;
	[SerializeField] float animationSpeed = 1f;
#pragma warning restore 649

	float _targetPercent;

	internal void InitHudWidget()
	{
		_targetPercent = 0f;
		healthBar.value = 0f;
		gameObject.SetActive(false);
	}

	internal void SetHealthPercent(float percent, bool animate)
	{
		_targetPercent = percent;
		if (!animate)
		{
			healthBar.value = percent;
		}
	}

	internal void SetExtraInfoLabel(string label)
	{
		extraInfoLabel.text = label;
	}

	internal void Show(bool show)
	{
		gameObject.SetActive(show);
	}

	void Update()
	{
		healthBar.value = Mathf.MoveTowards(healthBar.value, _targetPercent, animationSpeed * Time.deltaTime);
	}
}
