using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Ufida.T.EAP.WebControls
{
    /// <summary>
    /// A combo box that picks one entry: its text shows the entry's name and Value holds its id.
    /// The entries are the items added on the server, the items of the enum it names, or the
    /// archive entries (partners, inventories, ...) of its reference that meet its conditions; the
    /// drop-down opens in the panel it names. Its settings go to the page as attributes of the box,
    /// where the client script reads them, and its items as the box's list.
    /// </summary>
    public class RefComboBox : TextBox
    {
        private readonly List<KeyValuePair<string, string>> items = new List<KeyValuePair<string, string>>();

        /// <summary>
        /// The id of the chosen entry.
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// The field of the entries the box's value is (e.g. "StoreDTO.PK").
        /// </summary>
        public string DbField { get; set; }

        /// <summary>
        /// How the box's drop-down behaves.
        /// </summary>
        public EnumDropDownStyle DropDownStyle { get; set; }

        /// <summary>
        /// The condition of the entries the reference dialog lists.
        /// </summary>
        public string RefWhere { get; set; }

        /// <summary>
        /// The condition of the entries the drop-down lists.
        /// </summary>
        public string DropDownWhere { get; set; }

        /// <summary>
        /// The reference data source the entries are read from (e.g. "RefPartnerDTO").
        /// </summary>
        public string RefDataSource { get; set; }

        /// <summary>
        /// The DTO of the entries (e.g. "PartnerDTO").
        /// </summary>
        public string RefObject { get; set; }

        /// <summary>
        /// The business (menu) code the reference is opened for.
        /// </summary>
        public string RefBussCode { get; set; }

        /// <summary>
        /// Whether the reference dialog shows the category tree beside the entries (shown unless
        /// turned off).
        /// </summary>
        public bool RefCategoryTreeVisible { get; set; } = true;

        /// <summary>
        /// The name of the enum whose items the box offers.
        /// </summary>
        public string EnumName { get; set; }

        /// <summary>
        /// The ID of the drop-down panel (a DropDownComboList or DropDownGrid) the box opens.
        /// </summary>
        public string DropDownPanelID { get; set; }

        /// <summary>
        /// The client script function called when the chosen entry changes.
        /// </summary>
        public string OnRefChanged { get; set; }

        /// <summary>
        /// The client script function called when an entry is clicked in the reference.
        /// </summary>
        public string OnRefClicked { get; set; }

        /// <summary>
        /// The enum items the box offers (their names, by id), after the entries added.
        /// </summary>
        public IList<Ufida.T.EAP.Domains.EnumItem> EnumItems { get; set; }

        /// <summary>
        /// Adds an entry to the box's list.
        /// </summary>
        public void AddItem(string name, string id)
        {
            items.Add(new KeyValuePair<string, string>(name, id));
        }

        private List<KeyValuePair<string, string>> Entries()
        {
            List<KeyValuePair<string, string>> entries = new List<KeyValuePair<string, string>>(items);
            foreach (Ufida.T.EAP.Domains.EnumItem item in EnumItems ?? new List<Ufida.T.EAP.Domains.EnumItem>())
            {
                entries.Add(new KeyValuePair<string, string>(item.Name, item.Id));
            }
            return entries;
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            AddSetting(writer, "refvalue", Value);
            AddSetting(writer, "dropdownstyle", DropDownStyle.ToString());
            AddSetting(writer, "refwhere", RefWhere);
            AddSetting(writer, "dropdownwhere", DropDownWhere);
            AddSetting(writer, "refdatasource", RefDataSource);
            AddSetting(writer, "refobject", RefObject);
            AddSetting(writer, "refbusscode", RefBussCode);
            AddSetting(writer, "refcategorytreevisible", RefCategoryTreeVisible ? null : "false");
            AddSetting(writer, "enumname", EnumName);
            AddSetting(writer, "dropdownpanelid", DropDownPanelID);
            AddSetting(writer, "onrefchanged", OnRefChanged);
            AddSetting(writer, "onrefclicked", OnRefClicked);
            if (Entries().Count > 0)
            {
                writer.AddAttribute("list", ClientID + "_items");
            }
        }

        internal static void AddSetting(HtmlTextWriter writer, string name, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                writer.AddAttribute(name, value);
            }
        }

        protected override void Render(HtmlTextWriter writer)
        {
            base.Render(writer);
            List<KeyValuePair<string, string>> entries = Entries();
            if (entries.Count > 0)
            {
                writer.Write("<datalist id=\"" + ClientID + "_items\">");
                foreach (KeyValuePair<string, string> item in entries)
                {
                    writer.Write("<option value=\"" + HttpUtility.HtmlAttributeEncode(item.Value) + "\" label=\"" + HttpUtility.HtmlAttributeEncode(item.Key) + "\"></option>");
                }
                writer.Write("</datalist>");
            }
        }
    }
}
