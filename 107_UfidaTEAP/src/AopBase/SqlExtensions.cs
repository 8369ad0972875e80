/*
 * SQL text helpers: one builds an IN list of quoted literals, and the other replaces {keyword}
 * placeholders with the form the target database needs.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Data;

namespace Ufida.T.EAP.AopBase
{
    public static class SqlExtensions
    {
        /// <summary>
        /// Wraps each item in single quotes, doubles embedded quotes and turns null into an empty
        /// literal; for example, ["a", "o'b", null] gives 'a','o''b',''. A null or empty list gives
        /// '' so that an IN (...) clause stays valid.
        /// </summary>
        public static string List2InSql(List<string> list)
        {
            if (list == null || list.Count == 0)
                return "''";
            return string.Join(",", list.Select(o => "'" + (o ?? string.Empty).Replace("'", "''") + "'"));
        }
        /// <summary>
        /// Reads SYS_KeyWords on every call. Each run of letters between braces, matched
        /// case-insensitively, is replaced by the TemplateStyle of the row whose keyword equals it
        /// exactly. With no such row, it is wrapped in the connection's prefix and suffix. Only the
        /// letters are replaced, because the braces are not part of the match.
        /// </summary>
        public static string TranslateKeywords(this string sql, IDbConnection conn)
        {
            DataRow[] rows = null;
            rows = EAP.Data.DataProcessor.QueryForDataTable("select * from SYS_KeyWords", conn.ConnectionString).Select();
            return Regex.Replace(sql, @"(?<=\{)([a-z]{1,})(?=\})",
                match =>
                {
                    string keyword = match.Value;
                    var flag = conn.ConnectionProp().Prefix + keyword + conn.ConnectionProp().Suffix;
                    if (rows != null && rows.Length > 0)
                    {
                        foreach (var row in rows)
                        {
                            if (keyword == row["keyword"].ToString())
                            {
                                flag = row["TemplateStyle"].ToString();
                                break;
                            }
                        }
                    }
                    return flag;
                }, RegexOptions.IgnoreCase);
        }
    }
}
