using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Ufida.T.EAP.SystemObject;
using Ufida.T.EAP.WebControls;
using Ufida.T.EAP.WebControls.Controller;
using Ufida.T.EAP.WebControls.Grid;

namespace Ufida.T.EAP.Voucher.WebComponent
{
    /// <summary>
    /// A voucher on a page: the header of its template (VoucherHelper.LoadVoucher hands it over),
    /// each visible control (in its order) as its label and an input with the control's ID that
    /// the page finds with FindControl: a reference box (RefComboBox) for a reference or
    /// enumeration field, a multi-reference box, a check box for a yes/no field, a text box else.
    /// </summary>
    [ParseChildren(true), PersistChildren(false)]
    public class WebVoucher : WebControl, INamingContainer
    {
        public enum EnumAlignment
        {
            Left,
            Right
        }

        private readonly List<MelverelGrid> grids = new List<MelverelGrid>();
        private readonly Dictionary<string, LabelControl> labelControls = new Dictionary<string, LabelControl>(StringComparer.OrdinalIgnoreCase);
        private VoucherInfo voucher;

        /// <summary>
        /// The voucher's template; setting it makes the header's controls.
        /// </summary>
        public VoucherInfo Voucher
        {
            get { return voucher; }
            set
            {
                voucher = value;
                Controls.Clear();
                labelControls.Clear();
                grids.Clear();
                foreach (LabelControlInfo info in voucher.LabelControls.Where(c => c.Visible).OrderBy(c => c.CtlIndex))
                {
                    System.Web.UI.Control control = CreateInput(info);
                    Controls.Add(control);
                    labelControls[info.ControlID] = new LabelControl(info, control);
                }
                foreach (TableInfo table in voucher.Tables)
                {
                    MelverelGrid grid = new MelverelGrid { ID = "grid" + grids.Count };
                    grid.LoadTableInfo(table);
                    Controls.Add(grid);
                    grids.Add(grid);
                }
            }
        }

        /// <summary>
        /// The client script functions called when a reference's entry, or a control's value,
        /// changes.
        /// </summary>
        public string OnRefChanged { get; set; }

        public string OnValueChange { get; set; }

        /// <summary>
        /// The body's grids, one a table of the voucher, in the voucher's order.
        /// </summary>
        public List<MelverelGrid> Grids
        {
            get { return grids; }
        }

        /// <summary>
        /// The client function called once the voucher is loaded (sent with the voucher's
        /// attributes).
        /// </summary>
        public string AfterLoadVoucherClientEvent
        {
            get { return Attributes["afterLoadVoucher"] ?? string.Empty; }
            set { Attributes["afterLoadVoucher"] = value; }
        }

        public bool ShowPopToolBar { get; set; }

        public EnumAlignment LabelAlignment { get; set; }

        /// <summary>
        /// Whether the voucher shows its body's tables, its title, its foot and its header.
        /// </summary>
        public bool ShowTable { get; set; }

        public bool ShowTitle { get; set; }

        public bool ShowFoot { get; set; }

        public bool ShowHead { get; set; } = true;

        /// <summary>
        /// The header's control of the ID (case ignored); null when the template has none.
        /// </summary>
        public LabelControl getLabelControl(string controlID)
        {
            LabelControl control;
            return labelControls.TryGetValue(controlID, out control) ? control : null;
        }

        public LabelControl getLabelControlByID(string controlID)
        {
            return getLabelControl(controlID);
        }

        /// <summary>
        /// Shows the record's values in the header's controls (a reference field: its entry's id
        /// and name).
        /// </summary>
        public void SetDTO(Ufida.T.EAP.Domains.DTO dto)
        {
            foreach (LabelControl control in labelControls.Values.Where(c => !string.IsNullOrEmpty(c.Info.FieldName)))
            {
                object value = dto.GetFieldValue(control.Info.FieldName);
                Ufida.T.EAP.Domains.DTO reference = value as Ufida.T.EAP.Domains.DTO;
                control.Value = reference == null ? value : reference.ID;
                if (reference != null)
                {
                    ((RefComboBox)control.Control).Text = reference.Name;
                }
            }
        }

        private System.Web.UI.Control CreateInput(LabelControlInfo info)
        {
            if (info.ControlType == "MultiRefTextBox")
            {
                return new MultiRefTextBox { ID = info.ControlID, DropDownWhere = info.DropDownWhere, RefWhere = info.RefWhere, Enabled = info.Enable };
            }
            if (info.ControlType == "RefComboBox" || info.FieldType == "DTO" || info.FieldType == "Enum")
            {
                return new RefComboBox { ID = info.ControlID, RefObject = info.RefDTOName, EnumName = info.EnumName, DropDownWhere = info.DropDownWhere, RefWhere = info.RefWhere, Enabled = info.Enable };
            }
            if (info.FieldType == "Bool")
            {
                return new CheckBox { ID = info.ControlID, Enabled = info.Enable };
            }
            return new TextBox { ID = info.ControlID, MaxLength = info.MaxLength, Enabled = info.Enable };
        }

        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Div; }
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            if (voucher == null)
            {
                return;
            }
            if (ShowTitle)
            {
                writer.Write("<div class=\"title\">" + HttpUtility.HtmlEncode(voucher.Title) + "</div>");
            }
            if (!ShowHead)
            {
                return;
            }
            writer.Write("<table class=\"head\">");
            foreach (LabelControl control in labelControls.Values)
            {
                RefComboBox reference = control.Control as RefComboBox;
                if (reference != null && reference.OnRefChanged == null)
                {
                    reference.OnRefChanged = OnRefChanged;
                }
                WebControl input = control.Control as WebControl;
                if (!string.IsNullOrEmpty(OnValueChange) && input != null)
                {
                    input.Attributes["onchange"] = OnValueChange + "(this)";
                }
                writer.Write("<tr><td style=\"text-align:" + LabelAlignment.ToString().ToLower() + "\"><label for=\"" + control.Control.ClientID + "\">"
                    + HttpUtility.HtmlEncode(control.Info.Title) + "</label></td><td>");
                control.Control.RenderControl(writer);
                writer.Write("</td></tr>");
            }
            writer.Write("</table>");
            foreach (MelverelGrid grid in grids)
            {
                grid.RenderControl(writer);
            }
        }
    }
}
