/// <summary>
/// The busy indicator: shown while any caller that showed it (acqd) has not hidden it (acqe).
/// </summary>
internal sealed class BusyIndicator
{
	int _count;

	public bool isShown
	{
		get { return _count > 0; }
	}

	public void acqd()
	{
		_count++;
	}

	public void acqe()
	{
		if (_count > 0)
			_count--;
	}
}
