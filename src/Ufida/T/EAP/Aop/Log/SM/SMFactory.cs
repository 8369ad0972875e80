using System.Collections;

namespace Ufida.T.EAP.Aop.Log.SM
{
    /// <summary>
    /// The shared tables of the process by name, and the resources kept for them.
    /// </summary>
    public sealed class SMFactory
    {
        private static readonly Hashtable tables = Hashtable.Synchronized(new Hashtable());
        private static readonly Hashtable resources = Hashtable.Synchronized(new Hashtable());

        private SMFactory()
        {
        }

        public static ShareHashtable getShareHashtable(string name)
        {
            lock (tables.SyncRoot)
            {
                ShareHashtable table = (ShareHashtable)tables[name];
                if (table == null)
                {
                    table = new ShareHashtable(name);
                    tables[name] = table;
                }
                return table;
            }
        }

        /// <summary>
        /// Readies the table to take part in transactions.
        /// </summary>
        public static void buildMovement(ShareHashtable table)
        {
        }

        /// <summary>
        /// The resources saved for the name, or null.
        /// </summary>
        public static object[] getResource(string name, LogContainerAdapter adapter)
        {
            return (object[])resources[name];
        }
    }
}
