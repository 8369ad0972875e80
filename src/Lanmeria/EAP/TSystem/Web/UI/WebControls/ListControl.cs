using System.Collections.Generic;
using System.Web;

namespace Lanmeria.EAP.TSystem.Web.UI.WebControls
{
    /// <summary>
    /// The base of the list controls: their items, the first selected of which is the selection
    /// (none gives index -1, a null item and an empty value), and the data they are bound from.
    /// Rendered as ASP.NET renders it, a select element with an option an item.
    /// </summary>
    public abstract class ListControl : WebControl
    {
        private readonly List<ListItem> items = new List<ListItem>();

        public List<ListItem> Items
        {
            get { return this.items; }
        }

        public object DataSource { get; set; }

        public string DataTextField
        {
            get { return (string)this.ViewState["DataTextField"] ?? string.Empty; }
            set { this.ViewState["DataTextField"] = value; }
        }

        public string DataValueField
        {
            get { return (string)this.ViewState["DataValueField"] ?? string.Empty; }
            set { this.ViewState["DataValueField"] = value; }
        }

        /// <summary>
        /// Whether a change of the selection posts the page back.
        /// </summary>
        public bool AutoPostBack
        {
            get
            {
                object autoPostBack = this.ViewState["AutoPostBack"];
                return autoPostBack != null && (bool)autoPostBack;
            }
            set { this.ViewState["AutoPostBack"] = value; }
        }

        public virtual int SelectedIndex
        {
            get { return this.items.FindIndex(item => item.Selected); }
            set
            {
                for (int i = 0; i < this.items.Count; i++)
                {
                    this.items[i].Selected = i == value;
                }
            }
        }

        public ListItem SelectedItem
        {
            get
            {
                int index = this.SelectedIndex;
                return index < 0 ? null : this.items[index];
            }
        }

        public string SelectedValue
        {
            get
            {
                ListItem item = this.SelectedItem;
                return item == null ? string.Empty : item.Value;
            }
        }

        public string Text
        {
            get { return this.SelectedValue; }
        }

        protected string PostBackScript
        {
            get { return "javascript:setTimeout('__doPostBack(\\'" + this.UniqueID + "\\',\\'\\')', 0)"; }
        }

        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Select; }
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            // A select is posted under the control's name; a list of boxes names each box.
            if (this.TagKey == HtmlTextWriterTag.Select)
            {
                if (this.ID != null)
                {
                    writer.AddAttribute("name", this.UniqueID);
                }
                if (this.AutoPostBack)
                {
                    writer.AddAttribute("onchange", this.PostBackScript);
                }
            }
            base.AddAttributesToRender(writer);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            foreach (ListItem item in this.items)
            {
                writer.WriteBeginTag("option");
                if (item.Selected)
                {
                    writer.WriteAttribute("selected", "selected");
                }
                if (!item.Enabled)
                {
                    writer.WriteAttribute("disabled", "disabled");
                }
                writer.WriteAttribute("value", item.Value, true);
                writer.Write(HtmlTextWriter.TagRightChar);
                writer.WriteEncodedText(item.Text);
                writer.WriteEndTag("option");
                writer.WriteLine();
            }
        }

        /// <summary>
        /// Writes the items as ASP.NET's radio button and check box lists do: a table row each,
        /// with the item's box (id "{ClientID}_{n}") and its text as the box's label.
        /// </summary>
        protected void RenderInputItems(HtmlTextWriter writer, string type)
        {
            for (int i = 0; i < this.items.Count; i++)
            {
                ListItem item = this.items[i];
                string id = this.ClientID + "_" + i;
                writer.RenderBeginTag("tr");
                writer.RenderBeginTag("td");
                if (item.Attributes.Count > 0)
                {
                    item.Attributes.AddAttributes(writer);
                    writer.RenderBeginTag("span");
                }
                writer.AddAttribute("id", id);
                writer.AddAttribute("type", type);
                writer.AddAttribute("name", type == "radio" ? this.UniqueID : this.UniqueID + "$" + i);
                writer.AddAttribute("value", item.Value);
                if (item.Selected)
                {
                    writer.AddAttribute("checked", "checked");
                }
                if (!item.Enabled || !this.IsEnabled)
                {
                    writer.AddAttribute("disabled", "disabled");
                }
                if (this.AutoPostBack)
                {
                    writer.AddAttribute("onclick", this.PostBackScript);
                }
                writer.RenderBeginTag("input");
                writer.RenderEndTag();
                writer.AddAttribute("for", id);
                writer.RenderBeginTag("label");
                writer.Write(item.Text);
                writer.RenderEndTag();
                if (item.Attributes.Count > 0)
                {
                    writer.RenderEndTag();
                }
                writer.RenderEndTag();
                writer.RenderEndTag();
            }
        }
    }
}
