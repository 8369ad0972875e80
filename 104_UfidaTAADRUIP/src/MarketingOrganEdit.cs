/*
 * Customizes the inherited user-defined-article card for a marketing organization record. It adds
 * two client scripts to the page, returns a fixed title whenever ClassDTO is set, and rewrites
 * several labels after the base voucher setup.
 */
using System;

using Ufida.T.EAP.Domains;

using Ufida.T.AA.UIP;
using Ufida.T.AA.DTO;
using Ufida.T.AA.Interface;
using Ufida.T.EAP.Aop;
using Ufida.T.BAP.Web.Base.Attribute;
using Ufida.T.AA.UIP.UserDefineArticle;

using Ufida.T.EAP.SystemObject;
namespace Ufida.T.AA.DR.UIP
{
    [ClientObject("Ufida.T.AA.DR.Client.MarketingOrganEdit")]
    public class MarketingOrganEdit : UserDefineArticleCardController
    {
        protected override void ImportJsFile()
        {
            base.ImportJsFile();
            // The resource script is added before the card script, and both come after whatever
            // the base class registers.
            this.AddJsFile("BaseInfo/DR/Js/AADR-resx.js");
            this.AddJsFile("BaseInfo/DR/Store/Js/MarketingOrganCard.js");
        }

        protected override string PageTitle
        {
            get
            {
                // With no ClassDTO the base title is kept; any non-null ClassDTO gets the fixed
                // title, whatever it contains.
                if (this.ClassDTO != null)
                {
                    return "加盟商";
                }
                else
                {
                    return base.PageTitle;
                }
            }
        }

        protected override void InitVoucher()
        {
            base.InitVoucher();
            // Runs after base.InitVoucher, so the label list already exists and the base titles
            // are overwritten rather than the reverse.
            foreach (LabelControlInfo lc in this.VoucherInfo.LabelControls)
            {
                if (lc.ControlID == "code")
                {
                    lc.Title = "机构编码";
                }
                
                if (lc.ControlID == "name")
                {
                    lc.Title = "机构名称";
                }
                
                if (lc.ControlID == "Parent")
                {
                    lc.Title = "上级机构";
                }
                // Only this check ignores case, so both MobilePhone and mobilephone match; the
                // other three need an exact ID. The field is forced visible and AllowNone is
                // turned off for it.
                if (lc.ControlID.ToLower() == "mobilephone")
                {
                    lc.Visible = true;
                    lc.AllowNone = false;
                }

            }


        }

       
    }
}
