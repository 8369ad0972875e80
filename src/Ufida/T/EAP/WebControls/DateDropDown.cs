using System.Web.UI;
using System.Web.UI.WebControls;

namespace Ufida.T.EAP.WebControls
{
    /// <summary>
    /// A date box whose drop-down calendar the client script opens; the formats it shows and
    /// takes (DateFormat, DisplayDateFormat) are attributes the page sets on it.
    /// </summary>
    public class DateDropDown : TextBox
    {
        /// <summary>
        /// The client script run when the date changes.
        /// </summary>
        public string OnValueChange { get; set; }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            RefComboBox.AddSetting(writer, "onvaluechange", OnValueChange);
        }
    }
}
