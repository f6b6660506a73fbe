/// <summary>
/// The editing input axes: each read by index and set back (e.g. to 0 once handled).
/// </summary>
internal interface IEditingInputState
{
	float this[EditingInputAxis axis] { get; }

	void SetAxis(EditingInputAxis axis, float value);
}
