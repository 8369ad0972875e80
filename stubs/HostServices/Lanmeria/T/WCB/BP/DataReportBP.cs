// Stand-in for the business objects of the collaboration platform (伙伴协同, the WCB cloud
// service), which are not rebuilt: see CollaborationBp.cs.
using System.Collections.Generic;

namespace Lanmeria.T.WCB.BP
{
    /// <summary>
    /// The platform's statistics of the account.
    /// </summary>
    public class DataReportBP
    {
        /// <summary>
        /// 采购在途未收货: none.
        /// </summary>
        public Dictionary<string, object> GetPurchaseUnReciveOutData()
        {
            return new Dictionary<string, object>();
        }
    }
}
