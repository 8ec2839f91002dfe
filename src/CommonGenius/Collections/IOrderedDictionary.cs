/*
 * Generic dictionary that also keeps entry order, so entries are reachable by key and by position.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace CommonGenius.Collections;

public interface IOrderedDictionary<TKey, TValue> : IOrderedDictionary, IDictionary, ICollection, IEnumerable, IDictionary<TKey, TValue>, ICollection<KeyValuePair<TKey, TValue>>, IEnumerable<KeyValuePair<TKey, TValue>>
{
    /// <summary>
    /// Returns the position at which the new pair was placed.
    /// </summary>
    int Add(TKey key, TValue value);

    void Insert(int index, TKey key, TValue value);

    /// <summary>
    /// Positional indexer, separate from the key indexer inherited from IDictionary.
    /// </summary>
    TValue this[int index]
    {
        get;
        set;
    }
}
