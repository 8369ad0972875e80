namespace Lanmeria.EAP.TSystem.Web.UI.HtmlControls
{
    /// <summary>
    /// An input element of type checkbox.
    /// </summary>
    public class HtmlInputCheckBox : HtmlInputControl
    {
        public HtmlInputCheckBox()
            : base("checkbox")
        {
        }

        public bool Checked
        {
            get { return this.Attributes["checked"] != null; }
            set
            {
                if (value)
                {
                    this.Attributes["checked"] = "checked";
                }
                else
                {
                    this.Attributes.Remove("checked");
                }
            }
        }
    }
}
