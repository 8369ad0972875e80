using System.Collections;
using System.Collections.Generic;
using Ufida.T.EAP.Logging;

namespace Ufida.T.EAP.VCache
{
    /// <summary>
    /// 缓存管理抽象类。
    /// </summary>
    public abstract class CacheBase  
    {
        /// <summary>
        /// 索引器。
        /// </summary>
        /// <param name="key">键字符串，不为空同时保证在缓存中存在。</param>
        public abstract object this[string key]
        {
            // In the Redis-backed base the key is prefixed with GenerateKey(). In the session base
            // it is used as given.
            get;
            set;
        }
        /// <summary>
        /// 查询缓存中是否含有指定键。
        /// </summary>
        /// <returns>返回true，如果指定键在缓存中存在，否则返回false。</returns>
        public abstract bool ContainsKey(string key);
        /// <summary>
        /// 移除缓存中的键值对。
        /// </summary>
        /// <returns>操作成功返回true，反之false。</returns>
        public abstract bool Remove(string key);
        /// <summary>
        /// 批量移除缓存中的元素。
        /// </summary>
        public abstract bool Remove(string[] keys);

        /// <summary>
        /// 设置缓存的键值对。
        /// 如果指定键已经在缓存中存在，那么将相应更新与缓存中的对应值。
        /// </summary>
        public abstract void Set(string key, string value);

        /// <summary>
        /// 获取缓存值。
        /// </summary>
        public abstract string Get(string key);

        /// <summary>
        /// 清除缓存中所有值。
        /// </summary>
        public abstract void Clear();

        /// <summary>
        /// 缓存中包含的键集合。
        /// </summary>
        public abstract IList<string> Keys
        {
            // The Redis base lists keys under its GenerateKey() prefix. The session base lists
            // every key in that session's table.
            get;
        }

        /// <summary>
        /// 操作执行中自动生成完整的索引关键字。
        /// 默认情况是key即为完整索引关键字。
        /// </summary>
        protected abstract string GenerateKey();

        /// <summary>
        /// 设置字符串。
        /// </summary>
        public abstract void SetString(string key, string value);
        /// <summary>
        /// 获取缓存字符串。
        /// </summary>
        public abstract string GetString(string key);
    }
}
