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
	public void __n1d2a83c17cc9882eecf62525()
	{
		_label = GetComponent<UILabel>();
	}

	/// <summary>
	/// Sets which kind of value the label shows.
	/// </summary>
	public void zyk(int valueKind)
	{
		_valueKind = valueKind;
	}
}
