/*
 * Passes voucher-setting queries and display updates straight to a new ViewModelSetVoucherBP on
 * each call, for all vouchers or for one module code. Results and exceptions from the BP reach the
 * caller unchanged.
 */
using Lanmeria.T.MiniProgram.BP;
using Lanmeria.T.MiniProgram.Interface;
using Lanmeria.T.MiniProgram.Model;
using System.Collections.Generic;

namespace Lanmeria.T.MiniProgram.Service
{
    public class ViewModelSetVoucherService : IViewModelSetVoucherService
    {
        public IList<ViewModelSetVoucher> GetVouchers()
        {
            return new ViewModelSetVoucherBP().GetVouchers();
        }

        public IList<ViewModelSetVoucher> GetVouchers(string moduleCode)
        {
            return new ViewModelSetVoucherBP().GetVouchers(moduleCode);
        }

        public void UpdateVoucherDisplay(List<ViewModelSetVoucher> viewModelSetVouchers)
        {
            // The whole list is handed to the BP in a single call.
            new ViewModelSetVoucherBP().UpdateVoucherDisplay(viewModelSetVouchers);
        }
    }
}
