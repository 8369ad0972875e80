/*
 * Holds one process-wide Hashtable whose reads, writes and removals each run under the same lock.
 * Reads return null for missing keys, writes replace an existing value, and removing an absent key
 * does nothing.
 */
using System;
using Ufida.T.EAP.Aop.Session;
using System.Collections;
using System.Collections.Generic;
using System.Security.Permissions;
namespace Ufida.T.EAP.Aop.Imp
{
    /// <summary>
    /// 全局共享的HASH表
    /// </summary>
    [Serializable]
    public sealed class GlobalShareHashtable
    {
        private static Hashtable values;
        private static object CONTEXT_LOCK = new object();
        private static object TID_LOCK = new object();
        private static GlobalShareHashtable SC = null;
        private GlobalShareHashtable()
        {
        }
        public static object getAttribute(object key)
        {
            lock (CONTEXT_LOCK)
            {
                object root = values[key];
                return root;
            }
        }
        public static void removeAttribute(object key)
        {
            lock (CONTEXT_LOCK)
            {
                values.Remove(key);
            }
        }
        public static void setAttribute(object key, object value)
        {
            lock (CONTEXT_LOCK)
            {
                // The indexer adds or replaces, whereas Hashtable.Add would throw on a duplicate
                // key.
                values[key] = value;
            }
        }
        static GlobalShareHashtable()
        {
            SC = new GlobalShareHashtable();
            values = new Hashtable();
        }
    }
}
