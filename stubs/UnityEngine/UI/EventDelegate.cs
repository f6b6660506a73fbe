// Stand-in for the game engine's UI kit: a callback held in a widget's event list. Written from the calls in src/.
using System.Collections.Generic;

public class EventDelegate
{
    public delegate void Callback();

    Callback _callback;

    /// <summary>When false, Execute(list) removes the delegate after running it once.</summary>
    public bool oneShot;

    public EventDelegate()
    {
    }

    public EventDelegate(Callback call)
    {
        _callback = call;
    }

    /// <summary>Runs the callback; returns whether there was one to run.</summary>
    public bool Execute()
    {
        if (_callback == null)
            return false;
        _callback();
        return true;
    }

    /// <summary>Runs every delegate of the list in order; one-shot delegates are removed after running.</summary>
    public static void Execute(List<EventDelegate> list)
    {
        if (list == null)
            return;
        for (int i = 0; i < list.Count; )
        {
            EventDelegate del = list[i];
            if (del == null)
            {
                list.RemoveAt(i);
                continue;
            }
            del.Execute();
            if (i >= list.Count || list[i] != del)
                continue; // the callback changed the list; carry on from the same slot
            if (del.oneShot)
            {
                list.RemoveAt(i);
                continue;
            }
            i++;
        }
    }

    /// <summary>Adds the callback unless the list already holds it; returns the delegate holding it.</summary>
    public static EventDelegate Add(List<EventDelegate> list, Callback callback)
    {
        return Add(list, callback, false);
    }

    public static EventDelegate Add(List<EventDelegate> list, Callback callback, bool oneShot)
    {
        if (list == null)
            return null;
        foreach (EventDelegate existing in list)
            if (existing != null && existing.Equals(callback))
                return existing;
        EventDelegate del = new EventDelegate(callback);
        del.oneShot = oneShot;
        list.Add(del);
        return del;
    }

    public override bool Equals(object obj)
    {
        if (obj == null)
            return false;
        Callback cb = obj as Callback;
        if (cb != null)
            return cb.Equals(_callback);
        EventDelegate other = obj as EventDelegate;
        if (other != null)
            return ReferenceEquals(this, other) || (_callback != null && _callback.Equals(other._callback));
        return false;
    }

    public override int GetHashCode()
    {
        return _callback != null ? _callback.GetHashCode() : 0;
    }

    public override string ToString()
    {
        if (_callback == null)
            return "[delegate]";
        return (_callback.Target != null ? _callback.Target.GetType().Name : "static") + "/" + _callback.Method.Name;
    }
}
