// Stand-in for the Svelto framework (Svelto.DataStructures): a read-only view of a dictionary. Written from the calls in src/.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Svelto.DataStructures
{
    /// <summary>Reads through to the dictionary it wraps; every change through it throws NotSupportedException.</summary>
    public class ReadOnlyDictionary<TKey, TValue> : IDictionary<TKey, TValue>, IReadOnlyDictionary<TKey, TValue>
    {
        readonly IDictionary<TKey, TValue> _dictionary;

        public ReadOnlyDictionary(IDictionary<TKey, TValue> dictionary)
        {
            if (dictionary == null) throw new ArgumentNullException("dictionary");
            _dictionary = dictionary;
        }

        public int Count { get { return _dictionary.Count; } }

        public bool IsReadOnly { get { return true; } }

        public TValue this[TKey key]
        {
            get { return _dictionary[key]; }
        }

        TValue IDictionary<TKey, TValue>.this[TKey key]
        {
            get { return _dictionary[key]; }
            set { throw ReadOnly(); }
        }

        public ICollection<TKey> Keys { get { return _dictionary.Keys; } }

        public ICollection<TValue> Values { get { return _dictionary.Values; } }

        IEnumerable<TKey> IReadOnlyDictionary<TKey, TValue>.Keys { get { return _dictionary.Keys; } }

        IEnumerable<TValue> IReadOnlyDictionary<TKey, TValue>.Values { get { return _dictionary.Values; } }

        public bool ContainsKey(TKey key)
        {
            return _dictionary.ContainsKey(key);
        }

        public bool TryGetValue(TKey key, out TValue value)
        {
            return _dictionary.TryGetValue(key, out value);
        }

        public bool Contains(KeyValuePair<TKey, TValue> item)
        {
            return _dictionary.Contains(item);
        }

        public void CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex)
        {
            _dictionary.CopyTo(array, arrayIndex);
        }

        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
        {
            return _dictionary.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _dictionary.GetEnumerator();
        }

        void IDictionary<TKey, TValue>.Add(TKey key, TValue value) { throw ReadOnly(); }
        bool IDictionary<TKey, TValue>.Remove(TKey key) { throw ReadOnly(); }
        void ICollection<KeyValuePair<TKey, TValue>>.Add(KeyValuePair<TKey, TValue> item) { throw ReadOnly(); }
        void ICollection<KeyValuePair<TKey, TValue>>.Clear() { throw ReadOnly(); }
        bool ICollection<KeyValuePair<TKey, TValue>>.Remove(KeyValuePair<TKey, TValue> item) { throw ReadOnly(); }

        static NotSupportedException ReadOnly()
        {
            return new NotSupportedException("the dictionary is read-only");
        }
    }
}
