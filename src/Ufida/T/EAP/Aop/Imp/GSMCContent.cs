using System.Collections;

namespace Ufida.T.EAP.Aop.Imp
{
    /// <summary>
    /// The rest of GSMCContent: the values of each call context (cuid) by key, which the
    /// Session of a page keeps.
    /// </summary>
    public sealed partial class GSMCContent
    {
        /// <summary>
        /// Whether the values of the cuid may be read: there is a call context to read them for.
        /// </summary>
        public bool activate(string cuid)
        {
            return !string.IsNullOrEmpty(cuid);
        }

        /// <summary>
        /// The keys held, each as its cuid followed by its key.
        /// </summary>
        public ICollection objects()
        {
            ArrayList keys = new ArrayList();
            lock (values.SyncRoot)
            {
                foreach (object key in values.Keys)
                {
                    ShareKey shareKey = key as ShareKey;
                    keys.Add(shareKey == null ? key : shareKey.Cuid + shareKey.Key);
                }
            }
            return keys;
        }

        public static object getAttributeByOwnerThread(string cuid, object key)
        {
            INSTANCE();
            return values[new ShareKey(cuid, key)];
        }

        public static void setAttribute(string cuid, object key, object value)
        {
            INSTANCE();
            lock (values.SyncRoot)
            {
                values[new ShareKey(cuid, key)] = value;
            }
        }

        public static void removeAttributeByOwnerThread(string cuid, object key)
        {
            removeAttribute(cuid, key);
        }

        public static void removeAttribute(string cuid, object key)
        {
            INSTANCE();
            lock (values.SyncRoot)
            {
                values.Remove(new ShareKey(cuid, key));
            }
        }
    }
}
