using System;
using System.Collections;
using Ufida.T.EAP.Aop.Util;

namespace Ufida.T.EAP.Aop.Session
{
    /// <summary>
    /// The server-side session of one signed-in client, kept by SessionManager under its cuid:
    /// its attributes (the signed-in user among them), its events, and when it was last used.
    /// </summary>
    [Serializable]
    public class UserSession
    {
        /// <summary>
        /// The values a session keeps; SessionManager clears one key from every session's store.
        /// </summary>
        [Serializable]
        public class SessionDataStore
        {
            private Hashtable values = Hashtable.Synchronized(new Hashtable());

            public object getValue(object key)
            {
                return values[key];
            }

            public void setValue(object key, object value)
            {
                values[key] = value;
            }

            public void removeValue(object key)
            {
                values.Remove(key);
            }

            /// <summary>
            /// Drops the entries whose values were removed (set to null).
            /// </summary>
            public void refreshDataStore()
            {
                ArrayList empty = new ArrayList();
                foreach (DictionaryEntry entry in values)
                {
                    if (entry.Value == null)
                    {
                        empty.Add(entry.Key);
                    }
                }
                foreach (object key in empty)
                {
                    values.Remove(key);
                }
            }
        }

        /// <summary>
        /// Makes a session the current one of this thread's calls until disposed.
        /// </summary>
        public sealed class Registration : IDisposable
        {
            private readonly object previous;

            internal Registration(UserSession session)
            {
                previous = UserTransaction.getSessionKey(null);
                SessionManager.SessionDictionary[session.Cuid] = session;
                UserTransaction.setSessionKey(session.Cuid);
            }

            public void Dispose()
            {
                UserTransaction.setSessionKey(previous);
            }
        }

        private string cuid;
        private string sessionID;
        private SessionDataStore dataStore = new SessionDataStore();
        private IList eventList = ArrayList.Synchronized(new ArrayList());
        private DateTime lastAccessed = DateTime.Now;
        private int maxInactiveInterval = ConfigUtil.sessionTimeout;
        private bool removed;
        private object args;

        /// <summary>
        /// A permanent session is stored even when the mutex store is on.
        /// </summary>
        public bool permanent;

        public UserSession(string cuid)
        {
            this.cuid = cuid;
            this.sessionID = cuid;
        }

        /// <summary>
        /// The call context id the session is kept under.
        /// </summary>
        public string Cuid
        {
            get { return cuid; }
        }

        public string SessionID
        {
            get { return sessionID; }
            set { sessionID = value; }
        }

        public object getAttribute(object key)
        {
            return dataStore.getValue(key);
        }

        public void setAttribute(object key, object value)
        {
            dataStore.setValue(key, value);
        }

        public T GetSessionKeyValue<T>(string key)
        {
            object value = dataStore.getValue(key);
            return value is T ? (T)value : default(T);
        }

        public void SetSessionKeyValue<T>(string key, T value)
        {
            dataStore.setValue(key, value);
        }

        public SessionDataStore getDataStore()
        {
            return dataStore;
        }

        public IList getEventList()
        {
            return eventList;
        }

        /// <summary>
        /// Marks the session as used now, so its timeout starts again; a session already unused
        /// past its timeout stays expired.
        /// </summary>
        public void resetTimeStamp()
        {
            if (IsExpired)
            {
                removed = true;
                return;
            }
            lastAccessed = DateTime.Now;
        }

        /// <summary>
        /// Marks the session for removal, or keeps it (false) and starts its timeout again.
        /// </summary>
        public void setRemove(bool remove)
        {
            removed = remove;
            if (!remove)
            {
                lastAccessed = DateTime.Now;
            }
        }

        /// <summary>
        /// The seconds the session may stay unused.
        /// </summary>
        public void SetMaxInactiveInterval(int seconds)
        {
            maxInactiveInterval = seconds;
        }

        /// <summary>
        /// True once the session is marked removed or has been unused longer than its interval.
        /// </summary>
        public bool IsExpired
        {
            get { return removed || (maxInactiveInterval > 0 && DateTime.Now.Subtract(lastAccessed).TotalSeconds > maxInactiveInterval); }
        }

        /// <summary>
        /// The arguments the session's next registration carries (the cuid of the calling thread).
        /// </summary>
        public UserSession WithArgs(object args)
        {
            this.args = args;
            return this;
        }

        public Registration Register()
        {
            return new Registration(this);
        }

        /// <summary>
        /// Keeps the session and makes it the current one of this thread's calls.
        /// </summary>
        public static void CopyToSession(UserSession session)
        {
            SessionManager.SessionDictionary[session.Cuid] = session;
            UserTransaction.setSessionKey(session.Cuid);
        }
    }
}
