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
        /// The id of the chosen entry (empty when none is chosen).
        /// </summary>
        public string Value { get; set; } = string.Empty;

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
        /// Whether the list offers an empty entry (to choose no value), whether the reference
        /// offers adding an entry, setting its columns, setting its filters, and choosing entries
        /// one after another; the size of the page that adds an entry.
        /// </summary>
        public bool ShowEmptyRow { get; set; }

        public bool AllowAdd { get; set; } = true;

        /// <summary>
        /// Whether text may be typed into the box (else an entry is only chosen).
        /// </summary>
        public bool AllowInput { get; set; } = true;

        public bool AllowColumnSet { get; set; } = true;

        public bool AllowFilterSet { get; set; } = true;

        public bool RefContinuumSelectButtonVisible { get; set; } = true;

        public string RefAddPageWidth { get; set; }

        public string RefAddPageHeight { get; set; }

        /// <summary>
        /// The enum items the box offers (their names, by id), after the entries added; none at first.
        /// </summary>
        public IList<Ufida.T.EAP.Domains.EnumItem> EnumItems { get; set; } = new List<Ufida.T.EAP.Domains.EnumItem>();

        /// <summary>
        /// Whether text may be typed in the box (else it is only picked); typed by default.
        /// </summary>
        public bool AllowEdit { get; set; } = true;

        private readonly Dictionary<string, string> extendAttributes = new Dictionary<string, string>();

        /// <summary>
        /// A further value of the entry of the id, which the client script reads with the entry.
        /// </summary>
        public void AddExtendAttribute(string id, string value)
        {
            extendAttributes[id] = value;
        }

        /// <summary>
        /// Whether the box loads its entries itself (from its enum or reference); off when the
        /// page gives them.
        /// </summary>
        public bool AutoLoadData { get; set; } = true;

        /// <summary>
        /// Whether the box shows the button that opens the reference dialog.
        /// </summary>
        public bool ShowRefButton { get; set; } = true;

        /// <summary>
        /// Whether the box shows the button that opens its drop-down.
        /// </summary>
        public bool ShowComboButton { get; set; } = true;

        /// <summary>
        /// The client script function called when the drop-down button is clicked.
        /// </summary>
        public string OnComboClick { get; set; }

        /// <summary>
        /// The columns of the drop-down grid ("Field:width,..."), from the reference's column set.
        /// </summary>
        public string RefDropDownFields { get; set; }

        /// <summary>
        /// Whether the client script sets the box up as soon as the page is loaded.
        /// </summary>
        public bool RenderInitScript { get; set; }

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
            if (ShowEmptyRow)
            {
                entries.Insert(0, new KeyValuePair<string, string>(string.Empty, string.Empty));
            }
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
            AddSetting(writer, "allowedit", AllowEdit ? null : "false");
            AddSetting(writer, "showemptyrow", ShowEmptyRow ? "true" : null);
            AddSetting(writer, "allowadd", AllowAdd ? null : "false");
            AddSetting(writer, "allowinput", AllowInput ? null : "false");
            AddSetting(writer, "allowcolumnset", AllowColumnSet ? null : "false");
            AddSetting(writer, "allowfilterset", AllowFilterSet ? null : "false");
            AddSetting(writer, "refcontinuumselect", RefContinuumSelectButtonVisible ? null : "false");
            AddSetting(writer, "refaddpagewidth", RefAddPageWidth);
            AddSetting(writer, "refaddpageheight", RefAddPageHeight);
            AddSetting(writer, "autoloaddata", AutoLoadData ? null : "false");
            AddSetting(writer, "showrefbutton", ShowRefButton ? null : "false");
            AddSetting(writer, "showcombobutton", ShowComboButton ? null : "false");
            AddSetting(writer, "oncomboclick", OnComboClick);
            AddSetting(writer, "refdropdownfields", RefDropDownFields);
            AddSetting(writer, "renderinitscript", RenderInitScript ? "true" : null);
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
                    string extend;
                    extendAttributes.TryGetValue(item.Value ?? string.Empty, out extend);
                    writer.Write("<option value=\"" + HttpUtility.HtmlAttributeEncode(item.Value) + "\" label=\"" + HttpUtility.HtmlAttributeEncode(item.Key) + "\""
                        + (extend != null ? " extend=\"" + HttpUtility.HtmlAttributeEncode(extend) + "\"" : string.Empty) + "></option>");
                }
                writer.Write("</datalist>");
            }
        }
    }
}
