using System;
using System.Data.Common;
using System.IO;
using System.Linq;

namespace Enterprise.Tests
{
    /// <summary>
    /// The tests' databases (EAP/DataBaseConfig.xml): SQLite files beside the tests, each made anew
    /// from the schema file that the start command makes the site's database from (Appserver/db);
    /// and the started site's own (App_Data), made as the start command makes them.
    /// </summary>
    internal static class Databases
    {
        /// <summary>
        /// The account's database (UFTData_test) made anew, then the given statements run on it.
        /// </summary>
        public static void Account(params string[] statements)
        {
            Make("UFTData_test.sqlite", "UFTData.sql", statements);
        }

        /// <summary>
        /// The system database (UFTSystem) made anew, then the given statements run on it.
        /// </summary>
        public static void System(params string[] statements)
        {
            Make("UFTSystem_test.sqlite", "UFTSystem.sql", statements);
        }

        /// <summary>
        /// The site's databases (Appserver/config/DataBaseConfig.xml), each made from its schema file
        /// when it is missing, as ./run.sh start makes them.
        /// </summary>
        public static void Site(string root)
        {
            Directory.CreateDirectory(Path.Combine(root, "App_Data"));
            foreach (string[] database in new[] { new[] { "UFTSystem", "UFTSystem.sql" }, new[] { "UFTData_demo", "UFTData.sql" } })
            {
                string file = Path.Combine(root, "App_Data", database[0] + ".sqlite");
                if (!File.Exists(file))
                {
                    File.Delete(file + ".new");
                    Run("Data Source=" + file + ".new", File.ReadAllText(Path.Combine(root, "Appserver", "db", database[1])));
                    File.Move(file + ".new", file);
                }
            }
        }

        /// <summary>
        /// Runs statements on the site's account database (UFTData_demo).
        /// </summary>
        public static void SiteAccount(string root, params string[] statements)
        {
            Run("Data Source=" + Path.Combine(root, "App_Data", "UFTData_demo.sqlite"), statements);
        }

        private static void Make(string file, string schema, string[] statements)
        {
            // Where the provider puts "|DataDirectory|", as the data access names the files.
            string directory = AppDomain.CurrentDomain.GetData("DataDirectory") as string;
            File.Delete(Path.Combine(string.IsNullOrEmpty(directory) ? AppDomain.CurrentDomain.BaseDirectory : directory, file));
            string schemaFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "db", schema);
            Run("Data Source=|DataDirectory|" + file, new[] { File.ReadAllText(schemaFile) }.Concat(statements).ToArray());
        }

        private static void Run(string connectionString, params string[] statements)
        {
            using (DbConnection connection = DbProviderFactories.GetFactory("Mono.Data.Sqlite").CreateConnection())
            {
                connection.ConnectionString = connectionString;
                connection.Open();
                foreach (string sql in statements)
                {
                    DbCommand command = connection.CreateCommand();
                    command.CommandText = sql;
                    command.ExecuteNonQuery();
                }
            }
        }
    }
}
