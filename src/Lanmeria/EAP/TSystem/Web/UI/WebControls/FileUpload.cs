using System.IO;

namespace Lanmeria.EAP.TSystem.Web.UI.WebControls
{
    /// <summary>
    /// A file input. The file it holds is set by the page that receives the upload (its name,
    /// the posted file, its bytes), and SaveAs writes the posted file's content to a path.
    /// </summary>
    public class FileUpload : WebControl
    {
        public string FileName { get; set; }

        public HttpPostedFile PostedFile { get; set; }

        public bool HasFile { get; set; }

        public byte[] FileBytes { get; set; }

        public void SaveAs(string filename)
        {
            using (FileStream file = File.Create(filename))
            {
                this.PostedFile.InputStream.CopyTo(file);
            }
        }

        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Input; }
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute("type", "file");
            if (this.ID != null)
            {
                writer.AddAttribute("name", this.UniqueID);
            }
            base.AddAttributesToRender(writer);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
        }
    }
}
