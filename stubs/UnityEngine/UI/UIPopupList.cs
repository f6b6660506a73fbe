// Stand-in for the game engine's UI kit: a drop-down list of items, each with optional data, firing onChange on selection. Written from the calls in src/.
using System.Collections.Generic;
using UnityEngine;

public class UIPopupList : MonoBehaviour
{
    /// <summary>The list whose onChange handlers are running.</summary>
    public static UIPopupList current;

    public List<string> items = new List<string>();
    public List<object> itemData = new List<object>();
    public List<EventDelegate> onChange = new List<EventDelegate>();

    [SerializeField] string mSelectedItem;

    /// <summary>The selected item's text. Setting a different value selects it and fires onChange.</summary>
    public string value
    {
        get { return mSelectedItem; }
        set
        {
            if (mSelectedItem == value)
                return;
            mSelectedItem = value;
            if (mSelectedItem != null)
                TriggerCallbacks();
        }
    }

    /// <summary>The data stored with the selected item, or null when none is selected.</summary>
    public object data
    {
        get
        {
            int index = mSelectedItem != null ? items.IndexOf(mSelectedItem) : -1;
            return index >= 0 && index < itemData.Count ? itemData[index] : null;
        }
    }

    public void Clear()
    {
        items.Clear();
        itemData.Clear();
    }

    public void AddItem(string text, object data)
    {
        items.Add(text);
        itemData.Add(data);
    }

    void TriggerCallbacks()
    {
        UIPopupList previous = current;
        current = this;
        try
        {
            EventDelegate.Execute(onChange);
        }
        finally
        {
            current = previous;
        }
    }
}
