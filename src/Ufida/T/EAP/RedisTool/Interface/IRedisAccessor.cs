using System;
using System.Collections.Generic;

namespace Ufida.T.EAP.RedisTool.Interface
{
    /// <summary>
    /// Reads and writes the values kept in Redis.
    /// </summary>
    public interface IRedisAccessor
    {
        bool ContainsKey(string key);

        string GetString(string key);

        bool SetString(string key, string value);

        bool DeleteString(string key);

        long Delete(string[] keys);

        List<string> Keys(string pattern);

        T GetObject<T>(string key);

        bool SetObject<T>(string key, T value);

        bool Put(string key, string value, TimeSpan expiry);
    }
}
