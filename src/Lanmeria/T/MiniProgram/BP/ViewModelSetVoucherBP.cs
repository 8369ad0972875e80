using System.Collections.Generic;
using System.Data.SqlClient;
using Lanmeria.T.MiniProgram.Model;
using Ufida.T.EAP.Dal;

namespace Lanmeria.T.MiniProgram.BP
{
    /// <summary>
    /// 视图单据设置的BP类: the vouchers of the modules (scm_ViewModelSetVoucher) and whether the
    /// mini program shows them.
    /// </summary>
    public class ViewModelSetVoucherBP
    {
        /// <summary>
        /// 获取全部单据, by module and position
        /// </summary>
        public IList<ViewModelSetVoucher> GetVouchers()
        {
            return ViewModelRows.Read<ViewModelSetVoucher>(Tools.FindDataTable(
                "select * from [scm_ViewModelSetVoucher] order by [idModule], [position]"));
        }

        /// <summary>
        /// 获取模块(按编码)的单据, by position
        /// </summary>
        public IList<ViewModelSetVoucher> GetVouchers(string moduleCode)
        {
            return ViewModelRows.Read<ViewModelSetVoucher>(Tools.FindDataTable(@"
select voucher.*
from [scm_ViewModelSetVoucher] voucher
    inner join [scm_ViewModelSetModule] module on module.[id] = voucher.[idModule]
where module.[code]=@moduleCode
order by voucher.[position]", new SqlParameter("@moduleCode", moduleCode ?? string.Empty)));
        }

        /// <summary>
        /// 保存单据的显示状态
        /// </summary>
        public void UpdateVoucherDisplay(List<ViewModelSetVoucher> viewModelSetVouchers)
        {
            foreach (ViewModelSetVoucher voucher in viewModelSetVouchers)
            {
                DBSession session = DBSessionFactory.getDBSession();
                session.addParamenter(new SqlParameter("@display", voucher.display ? 1 : 0));
                session.addParamenter(new SqlParameter("@id", voucher.id));
                session.executeNonQuery("update [scm_ViewModelSetVoucher] set [display]=@display where [id]=@id");
            }
        }
    }
}
