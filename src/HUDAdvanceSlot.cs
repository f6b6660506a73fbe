/*
 * HUD slot with a normal and an indented layout, only one of which is active at a time. Title and
 * value are written to both layouts, so switching between them keeps the text consistent.
 */
using UnityEngine;

public class HUDAdvanceSlot : MonoBehaviour
{
	public GameObject normal;
	public UILabel normalTitle;
	public UILabel normalValue;
	public GameObject indented;
	public UILabel indentedTitle;
	public UILabel indentedValue;

	public void SetIsIndented(bool isIndented)
	{
		normal.SetActive(!isIndented);
		indented.SetActive(isIndented);
	}

	public void SetTitle(string title)
	{
		normalTitle.text = indentedTitle.text = title;
	}

	public void SetValue(string value)
	{
		normalValue.text = indentedValue.text = value;
	}
}
