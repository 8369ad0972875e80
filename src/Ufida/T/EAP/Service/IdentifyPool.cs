using System.Collections;

namespace Ufida.T.EAP.Service
{
    /// <summary>
    /// The client connections and broadcast listeners of the server by client identity.
    /// </summary>
    public sealed class IdentifyPool
    {
        private static readonly Hashtable sockets = Hashtable.Synchronized(new Hashtable());
        private static readonly Hashtable events = Hashtable.Synchronized(new Hashtable());
        private static readonly Hashtable listeners = Hashtable.Synchronized(new Hashtable());

        private IdentifyPool()
        {
        }

        public static ArrayList getClientSocket(string identify)
        {
            return (ArrayList)sockets[identify] ?? new ArrayList();
        }

        public static IList getClientEvents(string identify)
        {
            return identify == null ? null : (IList)events[identify];
        }

        public static ArrayList getAllBoardCastIdentify()
        {
            return new ArrayList(sockets.Keys);
        }

        /// <summary>
        /// Drops the identities the handler listened under.
        /// </summary>
        public static void removeIdentifyListeners(object handler)
        {
            ArrayList gone = new ArrayList();
            foreach (DictionaryEntry entry in listeners)
            {
                if (entry.Value == handler)
                {
                    gone.Add(entry.Key);
                }
            }
            foreach (object key in gone)
            {
                listeners.Remove(key);
                sockets.Remove(key);
                events.Remove(key);
            }
        }
    }
}
