using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Interface;
using Ufida.T.EAP.SystemObject;
using Ufida.T.EAP.Voucher.WebComponent;

namespace Ufida.T.EAP.WebController
{
    /// <summary>
    /// The voucher templates as the pages use them. A card page makes one for its card's container
    /// and voucher name: the page adjusts the template's controls (Voucher), loads the card into the
    /// container and sets the DTO it shows; the card is written with the page, from the template
    /// and the DTO as they are then.
    /// </summary>
    public class VoucherHelper
    {
        private readonly Control container;
        private Ufida.T.EAP.Domains.DTO dto;

        /// <summary>
        /// The card of the voucher's template in the container. A voucher the template service
        /// has no template of gives a card without controls.
        /// </summary>
        public VoucherHelper(Control container, string voucherName)
        {
            this.container = container;
            Voucher = ServiceFactory.getService<IVoucherService>().getVoucherInfo(voucherName) ?? new VoucherInfo { Name = voucherName };
        }

        /// <summary>
        /// The voucher of a page's WebVoucher, whose header shows a record of the DTO class; the
        /// template is read when the page loads it (LoadVoucher(name)).
        /// </summary>
        public VoucherHelper(WebVoucher webVoucher, Type dtoType)
        {
            container = webVoucher;
            WebVoucher = webVoucher;
            this.dtoType = dtoType;
        }

        private readonly Type dtoType;

        /// <summary>
        /// The page's voucher control.
        /// </summary>
        public WebVoucher WebVoucher { get; private set; }

        /// <summary>
        /// The card's template.
        /// </summary>
        public VoucherInfo Voucher { get; private set; }

        /// <summary>
        /// The voucher's template, as the template service gives it (the menu the voucher is opened
        /// from, when given, is the service's business: it keeps one template a voucher).
        /// </summary>
        public static VoucherInfo getVoucherInfo(string voucherName, string menuCode)
        {
            return ServiceFactory.getService<IVoucherService>().getVoucherInfo(voucherName);
        }

        /// <summary>
        /// Reads the voucher's template and makes the WebVoucher's header controls from it. A
        /// voucher the template service has no template of gives a header without controls.
        /// </summary>
        public void LoadVoucher(string voucherName)
        {
            Voucher = ServiceFactory.getService<IVoucherService>().getVoucherInfo(voucherName) ?? new VoucherInfo { Name = voucherName };
            if (string.IsNullOrEmpty(Voucher.DtoName))
            {
                Voucher.DtoName = dtoType.Name;
            }
            WebVoucher.Voucher = Voucher;
        }

        /// <summary>
        /// The record the card shows.
        /// </summary>
        public void SetDTO(Ufida.T.EAP.Domains.DTO dto)
        {
            this.dto = dto;
            if (WebVoucher != null)
            {
                WebVoucher.SetDTO(dto);
            }
        }

        /// <summary>
        /// Puts the card into its container.
        /// </summary>
        public void LoadVoucher()
        {
            container.Controls.Add(new Card(this));
        }

        /// <summary>
        /// The card: each visible header control (in its order) as its label and an input named
        /// by its field with the DTO's value, then the layout's texts. A control is read-only as
        /// the template sets it for a new record (AddReadOnly) or a stored one (EditReadOnly).
        /// </summary>
        private class Card : Control
        {
            private readonly VoucherHelper helper;

            public Card(VoucherHelper helper)
            {
                this.helper = helper;
            }

            protected override void Render(HtmlTextWriter writer)
            {
                Ufida.T.EAP.Domains.DTO dto = helper.dto;
                bool stored = dto != null && dto.ID != null && dto.ID.ToString().Length > 0;
                writer.Write("<table class=\"card\">");
                foreach (LabelControlInfo control in helper.Voucher.LabelControls.Where(c => c.Visible).OrderBy(c => c.CtlIndex))
                {
                    object value = dto == null || string.IsNullOrEmpty(control.FieldName) ? null : dto.GetFieldValue(control.FieldName);
                    string text = value is Ufida.T.EAP.Domains.DTO ? ((Ufida.T.EAP.Domains.DTO)value).Name : value is bool ? value.ToString().ToLower() : Convert.ToString(value);
                    bool check = control.FieldType == "Bool";
                    string type = check ? "checkbox" : (control.FieldName ?? string.Empty).IndexOf("password", StringComparison.OrdinalIgnoreCase) >= 0 ? "password" : "text";
                    writer.Write("<tr><td><label for=\"" + control.ControlID + "\">" + HttpUtility.HtmlEncode(control.Title) + "</label></td>"
                        + "<td><input type=\"" + type + "\" id=\"" + control.ControlID + "\" name=\"" + control.FieldName + "\""
                        + (check ? (text == "true" ? " checked=\"checked\"" : string.Empty) : " value=\"" + HttpUtility.HtmlAttributeEncode(text) + "\"")
                        + (control.MaxLength > 0 ? " maxlength=\"" + control.MaxLength + "\"" : string.Empty)
                        + ((stored ? control.EditReadOnly : control.AddReadOnly) ? " readonly=\"readonly\"" : string.Empty)
                        + (control.Enable ? string.Empty : " disabled=\"disabled\"") + " /></td></tr>");
                }
                foreach (WebControlInfo control in helper.Voucher.WebControls.Where(c => !string.IsNullOrEmpty(c.Text)))
                {
                    writer.Write("<tr><td colspan=\"2\"><span id=\"" + control.Name + "\">" + HttpUtility.HtmlEncode(control.Text) + "</span></td></tr>");
                }
                writer.Write("</table>");
            }
        }

        /// <summary>
        /// Fills the drop-down grid settings of the references (DataCache.DropDownColumnSetCache)
        /// from the column sets, as they are now.
        /// </summary>
        public static void InitDropDownGridColumns()
        {
            IColumnSetService columnSetService = ServiceFactory.getService<IColumnSetService>();
            Ufida.T.EAP.Voucher.WebController.DataCache.DropDownColumnSetCache.RefDropDownColumns = columnSetService.GetDropDownGridAllColumns();
            Ufida.T.EAP.Voucher.WebController.DataCache.DropDownColumnSetCache.RefDropDownMatchModes = columnSetService.GetDropDownGridAllMatchModes();
        }

        /// <summary>
        /// Refreshes the page-side copies of the templates before a page imports its voucher. The
        /// pages read templates from the voucher service each time and keep no copy, so there is
        /// none to refresh.
        /// </summary>
        public static void Refresh()
        {
        }

        /// <summary>
        /// Drops the page-side copy of the voucher's template, so its next use reads the changed
        /// template. The pages read templates from the voucher service each time they use one and
        /// keep no copy, so there is none to drop.
        /// </summary>
        public static void ResetVoucher(string voucherName)
        {
        }

        /// <summary>
        /// Drops the page-side copies of the templates the user's rights shaped, after the user's
        /// authorisation changed. As with ResetVoucher, the pages keep none.
        /// </summary>
        public static void ResetVoucherByUserID(string userId)
        {
        }
    }
}
