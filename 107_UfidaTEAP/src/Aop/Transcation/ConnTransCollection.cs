/*
 * ConnTranPair groups a data source name with its open connection and transaction, and
 * ConnTransCollection keeps a list of such pairs together with an expired flag. Both types only
 * hold state; their properties read and write the backing fields directly.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;

namespace Ufida.T.EAP.Aop.Transcation
{
    public sealed class ConnTranPair
    {
        private string dsName;
        private DbConnection conn;
        private DbTransaction tran;

        public String DsName
        {
            get { return dsName; }
            set { dsName = value; }
        }

        public DbTransaction Tran
        {
            get { return tran; }
            set { tran = value; }
        }

        public DbConnection Conn
        {
            get { return conn; }
            set { conn = value; }
        }
    }

    [Serializable]
    public sealed class ConnTransCollection
    {
        public bool expired = false;
        public IList<ConnTranPair> items = new List<ConnTranPair>();
    }
}
