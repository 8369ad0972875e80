using System.Collections.Generic;
using Lanmeria.T.MiniProgram.Model;

namespace Lanmeria.T.MiniProgram.Interface
{
    /// <summary>
    /// 界面款式设置的凭证
    /// </summary>
    public interface IViewModelSetVoucherService
    {
        IList<ViewModelSetVoucher> GetVouchers();

        IList<ViewModelSetVoucher> GetVouchers(string moduleCode);

        void UpdateVoucherDisplay(List<ViewModelSetVoucher> viewModelSetVouchers);
    }
}
