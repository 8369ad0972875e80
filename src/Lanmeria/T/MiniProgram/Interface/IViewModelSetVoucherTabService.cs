using System.Collections.Generic;
using Lanmeria.T.MiniProgram.Model;

namespace Lanmeria.T.MiniProgram.Interface
{
    /// <summary>
    /// 凭证下的form页面
    /// </summary>
    public interface IViewModelSetVoucherTabService
    {
        IList<ViewModelSetVoucherTab> GetVoucherTabs(string voucherCode);
    }
}
