using System.Collections.Generic;
using Ufida.T.EAP.Aop.Session;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.Domains;

namespace Ufida.T.EAP.Aop.Ado
{
    /// <summary>
    /// The database context of the signed-in user's account.
    /// </summary>
    public class SystemContext
    {
        /// <summary>
        /// The account's database context.
        /// </summary>
        private sealed class AccountDbContext : IDbContext, IDbEnumObj
        {
            public string DataSourceName
            {
                get
                {
                    UserInfo user = SessionManager.GetUserInfo();
                    return user == null ? null : user.DataSource;
                }
            }

            public object getDbObj(DbObjType type)
            {
                return this;
            }

            /// <summary>
            /// The enumerations of the account. The account's database is not reached from
            /// here, so there are none and the cache stays empty.
            /// </summary>
            public IList<EnumObj> getEnumList()
            {
                return new List<EnumObj>();
            }
        }

        protected SystemContext()
        {
        }

        public static IDbContext getIDbContext()
        {
            return new AccountDbContext();
        }
    }
}
