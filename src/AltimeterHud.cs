/*
 * Shows a height scaled by unitMultiplier and formatted with stringFormat, and shows or hides its
 * own GameObject.
 */
using UnityEngine;

sealed class AltimeterHud : MonoBehaviour {

    public UILabel speedText;

    public string stringFormat;

    /// <summary>
    /// At the default of 1 the value is shown unchanged.
    /// </summary>
    public float unitMultiplier = 1f;

    public float displayedHeight {
        set {
            var multipliedValue = value * unitMultiplier;
            speedText.text = multipliedValue.ToString(stringFormat);
        }
    }

    public bool isShown {
        set {
            gameObject.SetActive(value);
        }
    }
}
