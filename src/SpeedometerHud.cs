using UnityEngine;

/// <summary>
/// The speedometer panel of the HUD: the speed it shows, in whole units, and whether it is shown.
/// </summary>
internal sealed class SpeedometerHud : MonoBehaviour
{
	[SerializeField]
	UILabel speedLabel;

	public float displayedSpeed
	{
		set { speedLabel.text = Mathf.RoundToInt(value).ToString(); }
	}

	public bool isShown
	{
		set { gameObject.SetActive(value); }
	}
}
