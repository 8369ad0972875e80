using System.Collections.Generic;
using System.Data;
using System.Linq;
using Ufida.T.EAP.Utils;

namespace Ufida.T.EAP.Portal.DAC
{
    /// <summary>
    /// The menus of the cloud report bills.
    /// </summary>
    public class TufoCloudBillManageDAC
    {
        /// <summary>
        /// JSON of the menus with the codes: code to name and URL.
        /// </summary>
        public string GetTufoMenuByCode(List<string> codeList)
        {
            Dictionary<string, object> menus = new Dictionary<string, object>();
            if (codeList == null || codeList.Count == 0)
            {
                return JsonHelper.ToJson(menus);
            }
            string names = string.Join(",", codeList.Select((code, i) => "@p" + i));
            DataTable table = PortalDB.Query("SELECT Code, Name, Url FROM TUFO_CloudBillMenu WHERE Code IN (" + names + ")", codeList.Cast<object>().ToArray());
            foreach (DataRow row in table.Rows)
            {
                menus[(string)row["Code"]] = new { name = row["Name"] as string, url = row["Url"] as string };
            }
            return JsonHelper.ToJson(menus);
        }
    }
}
