/*
 * Holds a process-wide attribute map keyed by call id and user key, built once by INSTANCE with
 * double-checked locking. The log configuration chooses what backs the map. In transaction mode a
 * saved resource is reused when one exists; otherwise, and outside transaction mode, a new
 * SMHashtable is made over the shared table. The static helpers fill in the current call's cuid,
 * and the removal helpers gather matching keys first and delete them after the scan. ShareKey
 * pairs a cuid with a key, and when compared with a plain string it matches on the cuid alone.
 */
using System;
using System.Collections;
using System.Runtime.Serialization.Formatters.Binary;
using Ufida.T.EAP.Aop.Log;
using Ufida.T.EAP.Aop.Log.SM;
using Ufida.T.EAP.Aop.Session;
using Ufida.T.EAP.DataStruct.Context;

namespace Ufida.T.EAP.Aop.Imp
{
	[Serializable()]
    public sealed partial class GSMCContent
    {
        /*
         *  GSMCContent.SC 用来保存属性,key的组成方式： cuid+key
         */

        [NonSerialized()]
        private static Hashtable values;
        /// <summary>
        /// Guards the one-time creation of SC and values.
        /// </summary>
        private static object CONTEXT_LOCK = new object();
        private static GSMCContent SC;

        private GSMCContent()
        {
        }

        public static GSMCContent INSTANCE()
        {
            // The unlocked test skips the lock once SC exists. The second test inside the lock
            // stops two threads that both saw null from building the map twice.
            if (SC == null)
            {
                lock (CONTEXT_LOCK)
                {
                    if (SC == null)
                    {
                        LogModeOption option = Configure.getLogImpl();
                        LogContainerAdapter adapter = LogContainerAdapter.getAdapter(option);
                        ShareHashtable vhm = SMFactory.getShareHashtable(typeof(GSMCContent).FullName);
                        if (option.isTransaction())
                        {
                            SMFactory.buildMovement(vhm);

                            object[] objs = SMFactory.getResource(typeof(GSMCContent).FullName, adapter);
                            // With no saved resource, a new map is tied to the shared table, the
                            // type name and the log adapter; otherwise the first saved object is
                            // used as the map.
                            if (objs == null)
                                values = new SMHashtable(vhm, typeof(GSMCContent).FullName, adapter);
                            else
                                values = (SMHashtable)objs[0];
                        }
                        else
                        {
                            values = new SMHashtable(vhm);
                        }
                        SC = new GSMCContent();
                    }
                }
            }
            return SC;
        }

        /**
         * 召回指定cuid下的数据
         */
        public void SessionRemoveNotify(string cuid, UserSession session)
        {
            // While values is null there is nothing to remove, and the session argument is not
            // used.
            if (values == null)
                return;
            this.removeValues(cuid);
        }


        /**
		 * 召回指定cuid下的数据
		 */
        private void removeValues(string cuid)
        {
            // Matching keys are collected first, because removing entries while the Hashtable is
            // being enumerated invalidates the enumerator.
            ArrayList tmp = new ArrayList();
            IDictionaryEnumerator e = values.GetEnumerator();
            while (e.MoveNext())
            {
                if (e.Key is ShareKey)
                {
                    ShareKey k = (ShareKey)e.Key;
                    // ShareKey.Equals with a string compares only the cuid, so every attribute
                    // stored under this cuid matches.
                    if (k.Equals(cuid))
                    {
                        tmp.Add(k);
                    }
                }
            }

            foreach (ShareKey k in tmp)
            {
                values.Remove(k);
            }
        }

        /// <summary>
        /// Looks across all cuids and returns every value whose key part equals userKey; the list
        /// is empty when none match.
        /// </summary>
        public static IList getAttributeByUserKey(object userKey)
        {
            ArrayList attributes = new ArrayList();
            IDictionaryEnumerator iterator = values.GetEnumerator();
            while (iterator.MoveNext())
            {
                if (iterator.Key is ShareKey)
                {
                    ShareKey key = (ShareKey)iterator.Key;
                    if (key.Key.Equals(userKey))
                    {
                        attributes.Add(iterator.Value);
                    }
                }
            }
            return attributes;
        }

        public static object getAttributeByOwnerThread(object key)
        {
            return getAttributeByOwnerThread(Resources.getCallContext().getCuid(), key);
        }

        public static void clearKeyAndValueByUserValue(object value)
        {
            ArrayList temp = new ArrayList();
            IDictionaryEnumerator values = GSMCContent.values.GetEnumerator();
            while(values.MoveNext())
            {
                if (values.Key is ShareKey)
                {
                    ShareKey key = (ShareKey)values.Key;
                    // Each stored value is compared with value through the stored value's Equals,
                    // and every match under any cuid is removed.
                    object valueTmp = GSMCContent.values[key];
                    if (valueTmp.Equals(value))
                    {
                        temp.Add(key);
                    }
                }
            }
            foreach (ShareKey key in temp)
            {
                GSMCContent.values.Remove(key);
            }
        }

        public static void removeAttributeByOwnerThread(object key)
        {
            CallContext context = Resources.getCallContext();
            removeAttributeByOwnerThread(context.getCuid(), key);
        }

        public static void removeAttribute(object key)
        {
            removeAttribute(Resources.getCallContext().getCuid(), key);
        }

        public static void setAttribute(object key, object value)
        {
            setAttribute(Resources.getCallContext().getCuid(), key, value);
        }

        [Serializable()]
        private class ShareKey
        {
            private string cuid;
            private object key;

            public string Cuid
            {
                get { return cuid; }
                set { cuid = value; }
            }

            public object Key
            {
                get { return key; }
                set { key = value; }
            }

            public ShareKey(string cuid, object key)
            {
                this.cuid = cuid;
                this.key = key;
            }

            public override bool Equals(object obj)
            {
                if (obj is string)
                    return cuid == (string)obj;
                ShareKey other = obj as ShareKey;
                if (other == null)
                    return false;
                // Two ShareKeys are equal when both cuid and key match, and object.Equals makes
                // two null keys match.
                return cuid == other.cuid && object.Equals(key, other.key);
            }

            public override int GetHashCode()
            {
                // The cuid and key hashes are combined by XOR, with null counting as 0, so keys
                // that are equal under the two-field Equals hash alike.
                int hash = cuid == null ? 0 : cuid.GetHashCode();
                return hash ^ (key == null ? 0 : key.GetHashCode());
            }
        }

    }
}
