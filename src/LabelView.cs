using UnityEngine;

/// <summary>
/// A text label component's view: the label, and the kind of value it shows.
/// </summary>
internal sealed class LabelView : ComponentView
{
	UILabel _label;
	int _valueKind;

	/// <summary>
	/// Finds the label this view writes to.
	/// </summary>
	public void FindLabel()
	{
		_label = GetComponent<UILabel>();
	}

	/// <summary>
	/// Sets which kind of value the label shows.
	/// </summary>
	public void SetValueKind(int valueKind)
	{
		_valueKind = valueKind;
	}
}
