namespace Lanmeria.EAP.TSystem.Web.UI.WebControls
{
    /// <summary>
    /// A list shown as a table of check boxes.
    /// </summary>
    public class CheckBoxList : ListControl
    {
        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Table; }
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            this.RenderInputItems(writer, "checkbox");
        }
    }
}
