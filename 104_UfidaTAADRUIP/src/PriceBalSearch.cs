/*
 * Search page for PriceBal vouchers; InitControl only calls the inherited VoucherSearchController
 * setup and adds no controls of its own.
 */
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.DataStruct;
using Ufida.T.EAP.SystemObject;
using Ufida.T.AA.DR.Interface;
using Ufida.T.AA.DR.DTO;
using Ufida.T.AA.DTO;

using Ufida.T.BAP.Web.Voucher.VoucherSearch;
using Ufida.T.EAP.ErrorInfo;

namespace Ufida.T.AA.DR.UIP
{
    public class PriceBalSearch : VoucherSearchController
    {
        protected override void InitControl()
        {
            base.InitControl();
        }
    }
}
