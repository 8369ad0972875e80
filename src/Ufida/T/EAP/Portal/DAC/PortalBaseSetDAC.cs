using System.Collections.Generic;
using System.Data;

namespace Ufida.T.EAP.Portal.DAC
{
    /// <summary>
    /// The account's base settings of the portal.
    /// </summary>
    public static class PortalBaseSetDAC
    {
        /// <summary>
        /// The setting's values by code; null when it is not set.
        /// </summary>
        public static Dictionary<string, string> GetMasterBaseSetParam(string code)
        {
            DataTable table = PortalDB.Query("SELECT Code, Value FROM EAP_PortalBaseSet WHERE Code = @p0", code);
            if (table.Rows.Count == 0)
            {
                return null;
            }
            Dictionary<string, string> values = new Dictionary<string, string>();
            foreach (DataRow row in table.Rows)
            {
                values[(string)row["Code"]] = row["Value"] as string;
            }
            return values;
        }
    }
}
