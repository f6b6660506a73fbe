using Svelto.Command;

/// <summary>
/// Opens the clan screen's link in the browser: the address the string table holds under the
/// link button's key.
/// </summary>
internal sealed class OpenLinkCommand : ICommand
{
	public void Execute()
	{
		UnityEngine.Application.OpenURL(StringTableBase<StringTable>.Instance.GetString(StringLookup.Get(115351352)));
	}
}
