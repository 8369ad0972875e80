/*
 * Controller for the member search page: it keeps the base voucher-search setup and adds the
 * member search script and the shared AADR resource script.
 */
using AjaxPro;
using Ufida.T.BAP.Web.Base.Attribute;
using Ufida.T.BAP.Web.Voucher.VoucherSearch;

namespace Ufida.T.AA.DR.UIP
{
    [ClientObject("Ufida.T.AA.DR.Client.MemberSearch")]
    public class MemberSearch : VoucherSearchController
    {
        protected override void InitControl()
        {
            base.InitControl();
        }

        protected override void ImportJsFile()
        {
            base.ImportJsFile();
            AddJsFile("BaseInfo/DR/Member/JS/MemberSearch.js");
            AddJsFile("BaseInfo/DR/JS/AADR-resx.js");
        }
    }
}
