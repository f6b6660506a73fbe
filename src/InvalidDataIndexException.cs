using System;

/// <summary>
/// A negative index was asked of a data source.
/// </summary>
internal sealed class InvalidDataIndexException : Exception
{
    public InvalidDataIndexException(int index, int list, string sourceName)
        : base(sourceName + ": invalid index " + index + " in list " + list)
    {
    }
}
