/*
 * Caches values in the process-wide MemoryCache.Default, calling acquire only when the key is
 * absent and storing its result with an absolute expiry, 60 minutes by default.
 */
using System;
using System.Runtime.Caching;

namespace Common;

public class MemoryCacheManager : ICache
{
    public T Get<T>(string key, Func<T> acquire) => Get(key, acquire, 60);

    public T Get<T>(string key, Func<T> acquire, int cacheTime)
    {
        if (!MemoryCache.Default.Contains(key))
        {
            MemoryCache.Default.Set(key, acquire(), DateTimeOffset.Now.AddMinutes(cacheTime));
        }
        return (T)MemoryCache.Default[key];
    }

    public void Remove(string key) => MemoryCache.Default.Remove(key);
}
