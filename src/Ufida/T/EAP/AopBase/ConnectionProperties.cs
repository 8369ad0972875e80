using System.Data;

namespace Ufida.T.EAP.AopBase
{
    /// <summary>
    /// How a connection's database quotes names: SQL Server's [ and ].
    /// </summary>
    public static class ConnectionProperties
    {
        /// <summary>
        /// The quoting of names.
        /// </summary>
        public sealed class Quoting
        {
            public string Prefix { get; set; }

            public string Suffix { get; set; }
        }

        public static Quoting ConnectionProp(this IDbConnection connection)
        {
            return new Quoting { Prefix = "[", Suffix = "]" };
        }
    }
}
