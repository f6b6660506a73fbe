using System;

/// <summary>
/// An index past the last item was asked of a data source.
/// </summary>
internal sealed class NoMoreDataException : Exception
{
    public NoMoreDataException(int index, int list, string sourceName)
        : base(sourceName + ": no item at index " + index + " in list " + list)
    {
    }
}
