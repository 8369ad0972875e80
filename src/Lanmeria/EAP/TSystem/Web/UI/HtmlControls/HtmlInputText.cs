namespace Lanmeria.EAP.TSystem.Web.UI.HtmlControls
{
    /// <summary>
    /// An input element of type text; its maximum length is -1 when none is set.
    /// </summary>
    public class HtmlInputText : HtmlInputControl
    {
        public HtmlInputText()
            : base("text")
        {
        }

        public int MaxLength
        {
            get
            {
                string maxLength = this.Attributes["maxlength"];
                return maxLength == null ? -1 : int.Parse(maxLength);
            }
            set { this.Attributes["maxlength"] = value.ToString(); }
        }
    }
}
