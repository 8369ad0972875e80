using System;
using System.Collections.Generic;
using System.Linq;
using Ufida.T.EAP.Portal.Interface;

namespace Ufida.T.EAP.Portal.DAC
{
    /// <summary>
    /// The pages the signed-in user opened from the portal, latest first (the last ten).
    /// </summary>
    public class HistroyDAC
    {
        public bool InsertHistroy(string url, string text, string code)
        {
            return PortalDB.Execute("INSERT INTO EAP_PortalHistory (UserId, Url, Text, Code, OpenTime) VALUES (@p0, @p1, @p2, @p3, @p4)",
                LoginUserInfo.UserId, url, text, code, DateTime.Now) > 0;
        }

        /// <summary>
        /// Rows of url, text and code.
        /// </summary>
        public List<Array> GetHistroyTable()
        {
            return PortalDB.Rows(PortalDB.Query("SELECT Url, Text, Code FROM EAP_PortalHistory WHERE UserId = @p0 ORDER BY OpenTime DESC",
                LoginUserInfo.UserId)).Take(10).ToList();
        }
    }
}
