/*
 * Serializable description of one database connection target: server, instance, credentials, pool
 * limit and the read/write role it plays.
 */
using System;

namespace Ufida.T.EAP.Interface
{
    [Serializable]
    public class DBInfo
    {
        /// <summary>
        /// Flag values: rw is r | w, which is 3, so a role test can check either bit.
        /// </summary>
        public enum ActorType
        {
            r = 1,
            w = 2,
            rw = r | w
        }

        public string DataSource { get; set; }

        public ActorType DBActor { get; set; }

        public Ufida.T.EAP.Dict.DBType DbType { get; set; }

        public string DbServer { get; set; }

        public string DbInstance { get; set; }

        public string User { get; set; }

        public string Password { get; set; }

        public int MaxConnection { get; set; }

        public bool LocalMachine { get; set; }

        public string FailoverPartner { get; set; }

        public string Port { get; set; }

        /// <summary>
        /// Prints ****** in place of the password, so the password value never appears in this
        /// text.
        /// </summary>
        public override string ToString() => $"[DataSource: {DataSource},DbType: {DbType},DbServer: {DbServer},DbInstance: {DbInstance},User: {User},Password:******,MaxConnection: {MaxConnection},LocalMachine: {LocalMachine},FailoverPartner: {FailoverPartner}]";
    }
}
