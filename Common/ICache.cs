/*
 * Contract for a keyed cache that fills missing entries from a callback.
 */
using System;

namespace Common;

public interface ICache
{
    T Get<T>(string key, Func<T> acquire);

    T Get<T>(string key, Func<T> acquire, int cacheTime);

    void Remove(string key);
}
