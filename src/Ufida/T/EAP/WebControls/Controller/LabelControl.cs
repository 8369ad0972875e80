using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Ufida.T.EAP.SystemObject;

namespace Ufida.T.EAP.WebControls.Controller
{
    /// <summary>
    /// A control of a voucher's header (WebVoucher) with its template entry: Value is the value
    /// the control holds, the chosen entry's id of a reference box, the check of a check box, the
    /// text of any other control.
    /// </summary>
    public class LabelControl
    {
        public LabelControl(LabelControlInfo info, Control control)
        {
            Info = info;
            Control = control;
        }

        /// <summary>
        /// The control's entry in the voucher's template.
        /// </summary>
        public LabelControlInfo Info { get; private set; }

        /// <summary>
        /// The input control on the page.
        /// </summary>
        public Control Control { get; private set; }

        /// <summary>
        /// The most characters the control takes (its template entry's length).
        /// </summary>
        public int MaxShowLength
        {
            get { return Info.MaxLength; }
        }

        /// <summary>
        /// Whether the user may not change the control's value: a text box is read-only, another
        /// control disabled.
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                TextBox text = Control as TextBox;
                return text != null ? text.ReadOnly : !((WebControl)Control).Enabled;
            }
            set
            {
                TextBox text = Control as TextBox;
                if (text != null)
                {
                    text.ReadOnly = value;
                }
                else
                {
                    ((WebControl)Control).Enabled = !value;
                }
            }
        }

        public object Value
        {
            get
            {
                if (Control is RefComboBox)
                {
                    return ((RefComboBox)Control).Value ?? string.Empty;
                }
                if (Control is CheckBox)
                {
                    return ((CheckBox)Control).Checked;
                }
                return ((ITextControl)Control).Text;
            }
            set
            {
                string text = value is bool ? value.ToString().ToLower() : Convert.ToString(value);
                if (Control is RefComboBox)
                {
                    ((RefComboBox)Control).Value = text;
                }
                else if (Control is CheckBox)
                {
                    ((CheckBox)Control).Checked = text == "true";
                }
                else
                {
                    ((ITextControl)Control).Text = text;
                }
            }
        }
    }
}
