// Stand-in for the Svelto framework (Svelto.DataStructures): a read-only view of a FasterList. Written from the calls in src/.
using System.Collections;
using System.Collections.Generic;

namespace Svelto.DataStructures
{
    /// <summary>Reads through to the list it wraps (it sees later changes to it).</summary>
    public struct FasterReadOnlyList<T> : IReadOnlyList<T>
    {
        readonly FasterList<T> _list;

        public FasterReadOnlyList(FasterList<T> list)
        {
            _list = list ?? new FasterList<T>();
        }

        public int Count { get { return _list == null ? 0 : _list.Count; } }

        public T this[int index] { get { return _list[index]; } }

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
