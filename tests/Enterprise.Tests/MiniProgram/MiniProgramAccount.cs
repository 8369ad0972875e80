using System;
using System.Data.Common;
using Enterprise.Tests.WL;
using Ufida.T.EAP.Aop.Session;
using Ufida.T.EAP.DataStruct.Context;

namespace Enterprise.Tests.MiniProgram
{
    /// <summary>
    /// The tests' account for the mini-program code: its SQLite database (EAP/DataBaseConfig.xml)
    /// and a signed-in session on it. The business services it reads through answer as the
    /// tests' registry says: WLServices, with the answers a test sets.
    /// </summary>
    internal static class MiniProgramAccount
    {
        private const string Database = "Data Source=|DataDirectory|UFTData_test.sqlite";

        /// <summary>
        /// A fresh start: no service answers, the account's database made anew, signed in to it.
        /// </summary>
        public static IDisposable SignedIn()
        {
            WLServices.Answers.Clear();
            Databases.Account();
            UserSession session = new UserSession(Guid.NewGuid().ToString());
            session.setAttribute(global::Ufida.T.EAP.Aop.Spec.ISessionConsts.SESSION_USER, new UserInfo { UserID = "u1", DataSource = "UFTData_test", IsLogin = true });
            return new Session(session.Register());
        }

        /// <summary>
        /// Ends the session and takes the test's service answers away again.
        /// </summary>
        private sealed class Session : IDisposable
        {
            private readonly IDisposable registration;

            public Session(IDisposable registration)
            {
                this.registration = registration;
            }

            public void Dispose()
            {
                registration.Dispose();
                WLServices.Answers.Clear();
            }
        }

        public static void Sql(params string[] commands)
        {
            using (DbConnection connection = Open())
            {
                foreach (string sql in commands)
                {
                    DbCommand command = connection.CreateCommand();
                    command.CommandText = sql;
                    command.ExecuteNonQuery();
                }
            }
        }

        public static object Scalar(string sql)
        {
            using (DbConnection connection = Open())
            {
                DbCommand command = connection.CreateCommand();
                command.CommandText = sql;
                return command.ExecuteScalar();
            }
        }

        private static DbConnection Open()
        {
            DbConnection connection = DbProviderFactories.GetFactory("Mono.Data.Sqlite").CreateConnection();
            connection.ConnectionString = Database;
            connection.Open();
            return connection;
        }
    }
}
