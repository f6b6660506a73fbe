// Stand-in for the Photon network client (ExitGames.Client.Photon): the client's hashtable of loosely typed values. Written from the calls in src/.
using System.Collections;
using System.Collections.Generic;

namespace ExitGames.Client.Photon
{
    /// <summary>
    /// A dictionary of object keys to object values whose indexer answers null for a missing key
    /// (instead of throwing) and stores on set. A foreach over it gives DictionaryEntry items, as
    /// the callers expect of a hashtable.
    /// </summary>
    public class Hashtable : Dictionary<object, object>
    {
        public Hashtable()
        {
        }

        public new object this[object key]
        {
            get
            {
                object value;
                if (key != null && TryGetValue(key, out value))
                    return value;
                return null;
            }
            set
            {
                base[key] = value;
            }
        }

        public new DictionaryEntryEnumerator GetEnumerator()
        {
            return new DictionaryEntryEnumerator(this);
        }

        public override string ToString()
        {
            var parts = new List<string>();
            foreach (KeyValuePair<object, object> pair in (IEnumerable<KeyValuePair<object, object>>)this)
                parts.Add(string.Format("({0}){1}=({2}){3}", pair.Key == null ? "null" : pair.Key.GetType().Name, pair.Key,
                    pair.Value == null ? "null" : pair.Value.GetType().Name, pair.Value));
            return "{" + string.Join(", ", parts) + "}";
        }
    }

    /// <summary>Walks a <see cref="Hashtable"/> giving each pair as a DictionaryEntry.</summary>
    public struct DictionaryEntryEnumerator : IEnumerator<DictionaryEntry>
    {
        readonly Dictionary<object, object> _source;
        Dictionary<object, object>.Enumerator _inner;

        public DictionaryEntryEnumerator(Dictionary<object, object> source)
        {
            _source = source;
            _inner = source.GetEnumerator();
        }

        public DictionaryEntry Current
        {
            get { return new DictionaryEntry(_inner.Current.Key, _inner.Current.Value); }
        }

        object IEnumerator.Current
        {
            get { return Current; }
        }

        public bool MoveNext()
        {
            return _inner.MoveNext();
        }

        public void Reset()
        {
            _inner.Dispose();
            _inner = _source.GetEnumerator();
        }

        public void Dispose()
        {
            _inner.Dispose();
        }
    }
}
