namespace Lanmeria.EAP.TSystem.Web.UI.WebControls
{
    /// <summary>
    /// A list shown as a table of radio buttons, one of which is chosen.
    /// </summary>
    public class RadioButtonList : ListControl
    {
        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Table; }
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            this.RenderInputItems(writer, "radio");
        }
    }
}
