using System;

/// <summary>
/// What an error dialogue shows: title, body, the main and alternative button labels and what
/// each button does (any of the last four may be null).
/// </summary>
internal sealed class ErrorDialogData
{
	readonly string _title;
	readonly string _body;
	readonly string _mainText;
	readonly string _alternativeText;
	readonly Action _onMain;
	readonly Action _onAlternative;

	public ErrorDialogData(string title, string body) : this(title, body, null, null, null, null)
	{
	}

	public ErrorDialogData(string title, string body, string mainText) : this(title, body, mainText, null, null, null)
	{
	}

	public ErrorDialogData(string title, string body, string mainText, Action onMain) : this(title, body, mainText, null, onMain, null)
	{
	}

	public ErrorDialogData(string title, string body, string mainText, string alternativeText, Action onMain, Action onAlternative)
	{
		_title = title;
		_body = body;
		_mainText = mainText;
		_alternativeText = alternativeText;
		_onMain = onMain;
		_onAlternative = onAlternative;
	}

	public string GetTitle()
	{
		return _title;
	}

	public string GetBody()
	{
		return _body;
	}

	public string GetMainButtonText()
	{
		return _mainText;
	}

	public string GetAlternativeButtonText()
	{
		return _alternativeText;
	}

	public Action GetMainAction()
	{
		return _onMain;
	}

	public Action GetAlternativeAction()
	{
		return _onAlternative;
	}
}
