using System.Collections.Generic;
using System.Data.SqlClient;
using Lanmeria.T.MiniProgram.Model;

namespace Lanmeria.T.MiniProgram.BP
{
    /// <summary>
    /// 视图单据页签设置的BP类: the tabs of a voucher's list (scm_ViewModelSetVoucherTab).
    /// </summary>
    public class ViewModelSetVoucherTabBP
    {
        /// <summary>
        /// 获取单据(按编码)的页签, by position
        /// </summary>
        public IList<ViewModelSetVoucherTab> GetVoucherTabs(string voucherCode)
        {
            return ViewModelRows.Read<ViewModelSetVoucherTab>(Tools.FindDataTable(@"
select tab.*
from [scm_ViewModelSetVoucherTab] tab
    inner join [scm_ViewModelSetVoucher] voucher on voucher.[id] = tab.[idViewModelSetVoucher]
where voucher.[code]=@voucherCode
order by tab.[position]", new SqlParameter("@voucherCode", voucherCode ?? string.Empty)));
        }
    }
}
