using System.Web.UI;

namespace Lanmeria.EAP.TSystem.Web.UI.WebControls
{
    /// <summary>
    /// An item of a list control. As in ASP.NET, an item given only a text takes it as its value
    /// too, and one given only a value shows it as its text.
    /// </summary>
    public sealed class ListItem
    {
        private string text;
        private string value;
        private AttributeCollection attributes;

        public ListItem()
        {
            this.Enabled = true;
        }

        public string Text
        {
            get { return this.text ?? this.value ?? string.Empty; }
            set { this.text = value; }
        }

        public string Value
        {
            get { return this.value ?? this.text ?? string.Empty; }
            set { this.value = value; }
        }

        public bool Enabled { get; set; }

        public bool Selected { get; set; }

        public AttributeCollection Attributes
        {
            get { return this.attributes ?? (this.attributes = new AttributeCollection(new StateBag(true))); }
        }
    }
}
