// Stand-in for the Svelto framework (Svelto.DataStructures): a read-only view of a FasterList. Written from the calls in src/.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Svelto.DataStructures
{
    /// <summary>Reads through to the list it wraps (it sees later changes to it).</summary>
    public struct FasterReadOnlyList<T> : IReadOnlyList<T>
    {
        public static FasterReadOnlyList<T> DefaultList = new FasterReadOnlyList<T>(new FasterList<T>());

        readonly FasterList<T> _list;

        public FasterReadOnlyList(FasterList<T> list)
        {
            _list = list ?? new FasterList<T>();
        }

        public int Count { get { return _list == null ? 0 : _list.Count; } }

        public bool IsReadOnly { get { return true; } }

        public T this[int index] { get { return _list[index]; } }

        public int IndexOf(T item)
        {
            return _list == null ? -1 : _list.IndexOf(item);
        }

        public bool Contains(T item)
        {
            return _list != null && _list.Contains(item);
        }

        public T[] ToArrayFast()
        {
            return _list == null ? new T[0] : _list.ToArrayFast();
        }

        public T[] ToArrayFast(out int count)
        {
            count = Count;
            return ToArrayFast();
        }

        public T[] ToArray()
        {
            return _list == null ? new T[0] : _list.ToArray();
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            if (_list != null) _list.CopyTo(array, arrayIndex);
        }

        public FasterList<T>.Enumerator GetEnumerator()
        {
            return (_list ?? new FasterList<T>()).GetEnumerator();
        }

        IEnumerator<T> IEnumerable<T>.GetEnumerator()
        {
            return GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
