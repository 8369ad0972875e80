/*
 * Returns the tab settings of one voucher code by delegating to a new ViewModelSetVoucherTabBP and
 * passing its result back unchanged.
 */
using Lanmeria.T.MiniProgram.BP;
using Lanmeria.T.MiniProgram.Interface;
using Lanmeria.T.MiniProgram.Model;
using System.Collections.Generic;

namespace Lanmeria.T.MiniProgram.Service
{
    public class ViewModelSetVoucherTabService : IViewModelSetVoucherTabService
    {
        public IList<ViewModelSetVoucherTab> GetVoucherTabs(string voucherCode)
        {
            return new ViewModelSetVoucherTabBP().GetVoucherTabs(voucherCode);
        }
    }
}
