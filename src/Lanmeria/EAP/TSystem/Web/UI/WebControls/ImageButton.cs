namespace Lanmeria.EAP.TSystem.Web.UI.WebControls
{
    /// <summary>
    /// An image that submits the form: an input of type image.
    /// </summary>
    public class ImageButton : Image
    {
        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Input; }
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute("type", "image");
            if (this.ID != null)
            {
                writer.AddAttribute("name", this.UniqueID);
            }
            base.AddAttributesToRender(writer);
        }
    }
}
