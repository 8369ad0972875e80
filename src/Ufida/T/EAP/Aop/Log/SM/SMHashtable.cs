using System;
using System.Collections;
using System.Runtime.Serialization;

namespace Ufida.T.EAP.Aop.Log.SM
{
    /// <summary>
    /// The table of a shared content: a synchronized hashtable over its shared table.
    /// </summary>
    [Serializable]
    public class SMHashtable : Hashtable
    {
        public SMHashtable(ShareHashtable share)
        {
            Share = share;
        }

        public SMHashtable(ShareHashtable share, string name, LogContainerAdapter adapter)
            : this(share)
        {
        }

        protected SMHashtable(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        [NonSerialized]
        private ShareHashtable share;

        public ShareHashtable Share
        {
            get { return share; }
            private set { share = value; }
        }

        public override object SyncRoot
        {
            get { return share == null ? base.SyncRoot : share.Table.SyncRoot; }
        }
    }
}
