// Stand-in for the Wintellect.PowerCollections library (not served): the MultiDictionary and OrderedSet members that are called.
using System.Collections.Generic;

namespace Wintellect.PowerCollections
{
    /// <summary>A dictionary that holds several values under one key.</summary>
    public class MultiDictionary<TKey, TValue>
    {
        private readonly bool allowDuplicateValues;
        private readonly Dictionary<TKey, List<TValue>> items = new Dictionary<TKey, List<TValue>>();
        private readonly List<TKey> keys = new List<TKey>();

        public MultiDictionary(bool allowDuplicateValues)
        {
            this.allowDuplicateValues = allowDuplicateValues;
        }

        public void Add(TKey key, TValue value)
        {
            List<TValue> values;
            if (!items.TryGetValue(key, out values))
            {
                items[key] = values = new List<TValue>();
                keys.Add(key);
            }
            if (allowDuplicateValues || !values.Contains(value)) values.Add(value);
        }

        /// <summary>Removes one value under the key; the key goes with its last value.</summary>
        public bool Remove(TKey key, TValue value)
        {
            List<TValue> values;
            if (!items.TryGetValue(key, out values) || !values.Remove(value)) return false;
            if (values.Count == 0) Remove(key);
            return true;
        }

        /// <summary>Removes the key with all its values.</summary>
        public bool Remove(TKey key)
        {
            keys.Remove(key);
            return items.Remove(key);
        }

        /// <summary>Every key and value pair, keys in the order they were first added.</summary>
        public ICollection<KeyValuePair<TKey, TValue>> KeyValuePairs
        {
            get
            {
                List<KeyValuePair<TKey, TValue>> pairs = new List<KeyValuePair<TKey, TValue>>();
                foreach (TKey key in keys)
                    foreach (TValue value in items[key])
                        pairs.Add(new KeyValuePair<TKey, TValue>(key, value));
                return pairs;
            }
        }
    }

    /// <summary>A set kept in sorted order, read by index.</summary>
    public class OrderedSet<T>
    {
        private readonly List<T> items = new List<T>();

        public bool Add(T item)
        {
            int index = items.BinarySearch(item);
            if (index >= 0) return false;
            items.Insert(~index, item);
            return true;
        }

        public int Count { get { return items.Count; } }

        public T this[int index] { get { return items[index]; } }
    }
}
