using System.Collections.Generic;

/// <summary>
/// The chat channels the client knows of; lobby invites are sent through the first joined one.
/// </summary>
internal sealed class DataSource
{
    readonly List<DataItem> _channels = new List<DataItem>();

    public IEnumerator<DataItem> GetEnumerator()
    {
        return _channels.GetEnumerator();
    }

    public object GetInviter()
    {
        for (int i = 0; i < _channels.Count; i++)
            if (_channels[i].IsJoined())
                return _channels[i];
        return null;
    }
}
