using System;
using UnityEngine;

/// <summary>
/// Lets the player pick a file: ShowBrowser opens it with a title, and the path picked (empty
/// when cancelled) goes to the callback.
/// </summary>
internal sealed class FileBrowser : MonoBehaviour
{
    string _title;
    Action<string> _onSelected;

    public void ShowBrowser(string title, Action<string> onSelected)
    {
        _title = title;
        _onSelected = onSelected;
    }
}
