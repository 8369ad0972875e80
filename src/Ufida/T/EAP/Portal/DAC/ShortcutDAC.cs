using System;
using System.Collections.Generic;
using System.Linq;
using Ufida.T.EAP.Portal.Interface;

namespace Ufida.T.EAP.Portal.DAC
{
    /// <summary>
    /// The pages the signed-in user opens most often.
    /// </summary>
    public class ShortcutDAC
    {
        /// <summary>
        /// Rows of url, text and code, most used first (the first ten).
        /// </summary>
        public List<Array> GetOftenUseTable()
        {
            return PortalDB.Rows(PortalDB.Query("SELECT Url, Text, Code FROM EAP_PortalHistory WHERE UserId = @p0 GROUP BY Url, Text, Code ORDER BY COUNT(*) DESC",
                LoginUserInfo.UserId)).Take(10).ToList();
        }
    }
}
