using System.Collections;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Ufida.T.EAP.WebControls
{
    /// <summary>
    /// A text box that picks one or more archive entries (inventories, partners, ...) from a
    /// drop-down or a reference dialog; each lists only the entries that meet its where clause.
    /// </summary>
    public class MultiRefTextBox : TextBox
    {
        /// <summary>
        /// The condition of the entries the drop-down lists.
        /// </summary>
        public string DropDownWhere { get; set; }

        /// <summary>
        /// The condition of the entries the reference dialog lists.
        /// </summary>
        public string RefWhere { get; set; }

        /// <summary>
        /// The reference data source the entries are read from (e.g. "PartnerClassDTOOnlyTree").
        /// </summary>
        public string RefDataSource { get; set; }

        /// <summary>
        /// The client script function called when an entry is clicked in the reference.
        /// </summary>
        public string OnRefClicked { get; set; }

        /// <summary>
        /// The chosen entries (their DTOs); the box's text shows their names.
        /// </summary>
        public IList Value { get; set; }

        /// <summary>
        /// The text box the names of the chosen entries are shown in.
        /// </summary>
        public TextBox TextBox
        {
            get { return this; }
        }

        /// <summary>
        /// The settings go to the page as attributes of the box, where the client script reads them.
        /// </summary>
        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            RefComboBox.AddSetting(writer, "refwhere", RefWhere);
            RefComboBox.AddSetting(writer, "dropdownwhere", DropDownWhere);
            RefComboBox.AddSetting(writer, "refdatasource", RefDataSource);
            RefComboBox.AddSetting(writer, "onrefclicked", OnRefClicked);
        }
    }
}
