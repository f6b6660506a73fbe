/// <summary>
/// The busy indicator: shown while any caller that showed it (Show) has not hidden it (Hide).
/// </summary>
internal sealed class BusyIndicator
{
	int _count;

	public bool isShown
	{
		get { return _count > 0; }
	}

	public void Show()
	{
		_count++;
	}

	public void Hide()
	{
		if (_count > 0)
			_count--;
	}
}
