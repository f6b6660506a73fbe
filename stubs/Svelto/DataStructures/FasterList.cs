// Stand-in for the Svelto framework (Svelto.DataStructures): a growable array list. Written from the calls in src/.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Svelto.DataStructures
{
    /// <summary>
    /// A list over a plain array that it hands out as it is (ToArrayFast): items 0..Count-1 are the
    /// list, the rest of the array is spare room. FastClear forgets the items without clearing the
    /// array; UnorderedRemoveAt moves the last item into the removed slot.
    /// </summary>
    public class FasterList<T> : IList<T>, IReadOnlyList<T>
    {
        const int MinSize = 4;

        T[] _buffer;
        int _count;

        public FasterList() : this(MinSize)
        {
        }

        public FasterList(int initialSize)
        {
            _buffer = new T[initialSize > 0 ? initialSize : MinSize];
        }

        public FasterList(T[] collection)
        {
            _buffer = new T[Math.Max(collection.Length, MinSize)];
            Array.Copy(collection, _buffer, collection.Length);
            _count = collection.Length;
        }

        public int Count { get { return _count; } }

        public bool IsReadOnly { get { return false; } }

        public T this[int index]
        {
            get
            {
                if ((uint)index >= (uint)_count) throw new ArgumentOutOfRangeException("index");
                return _buffer[index];
            }
            set
            {
                if ((uint)index >= (uint)_count) throw new ArgumentOutOfRangeException("index");
                _buffer[index] = value;
            }
        }

        public void Add(T item)
        {
            if (_count == _buffer.Length) Grow(_count + 1);
            _buffer[_count++] = item;
        }

        public void Insert(int index, T item)
        {
            if ((uint)index > (uint)_count) throw new ArgumentOutOfRangeException("index");
            if (_count == _buffer.Length) Grow(_count + 1);
            Array.Copy(_buffer, index, _buffer, index + 1, _count - index);
            _buffer[index] = item;
            _count++;
        }

        public bool Remove(T item)
        {
            int index = IndexOf(item);
            if (index < 0) return false;
            RemoveAt(index);
            return true;
        }

        public void RemoveAt(int index)
        {
            if ((uint)index >= (uint)_count) throw new ArgumentOutOfRangeException("index");
            _count--;
            if (index < _count) Array.Copy(_buffer, index + 1, _buffer, index, _count - index);
            _buffer[_count] = default(T);
        }

        /// <summary>Removes the item at index by moving the last item into its place (order is lost); returns whether an item was moved.</summary>
        public bool UnorderedRemoveAt(int index)
        {
            if ((uint)index >= (uint)_count) throw new ArgumentOutOfRangeException("index");
            _count--;
            bool moved = index < _count;
            if (moved) _buffer[index] = _buffer[_count];
            _buffer[_count] = default(T);
            return moved;
        }

        public bool UnorderedRemove(T item)
        {
            int index = IndexOf(item);
            if (index < 0) return false;
            UnorderedRemoveAt(index);
            return true;
        }

        public int IndexOf(T item)
        {
            return Array.IndexOf(_buffer, item, 0, _count);
        }

        public bool Contains(T item)
        {
            return IndexOf(item) >= 0;
        }

        /// <summary>Empties the list and clears the array slots.</summary>
        public void Clear()
        {
            Array.Clear(_buffer, 0, _count);
            _count = 0;
        }

        /// <summary>Empties the list, leaving the array as it is.</summary>
        public void FastClear()
        {
            _count = 0;
        }

        /// <summary>The list's own array (longer than Count when there is spare room).</summary>
        public T[] ToArrayFast()
        {
            return _buffer;
        }

        public T[] ToArray()
        {
            var array = new T[_count];
            Array.Copy(_buffer, array, _count);
            return array;
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            Array.Copy(_buffer, 0, array, arrayIndex, _count);
        }

        void Grow(int needed)
        {
            int size = Math.Max(_buffer.Length * 2, MinSize);
            while (size < needed) size *= 2;
            Array.Resize(ref _buffer, size);
        }

        public Enumerator GetEnumerator()
        {
            return new Enumerator(this);
        }

        IEnumerator<T> IEnumerable<T>.GetEnumerator()
        {
            return GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public struct Enumerator : IEnumerator<T>
        {
            readonly FasterList<T> _list;
            int _index;

            public Enumerator(FasterList<T> list)
            {
                _list = list;
                _index = -1;
            }

            public T Current { get { return _list._buffer[_index]; } }

            object IEnumerator.Current { get { return Current; } }

            public bool MoveNext()
            {
                return ++_index < _list._count;
            }

            public void Reset()
            {
                _index = -1;
            }

            public void Dispose()
            {
            }
        }
    }
}
