using System.IO;
using System.Linq;
using System.Web;
using Lanmeria.EAP.TSystem.Web.UI.WebControls;

namespace Lanmeria.EAP.DALDAVEL.UIP.App_Code
{
    /// <summary>
    /// Saves an uploaded image into a folder of the site, under OFileName plus the image's
    /// extension, once its type and size (at most Size bytes) are checked. MSG tells the outcome.
    /// </summary>
    public class ImageUploadHelper
    {
        private static readonly string[] imageTypes = { ".jpg", ".jpeg", ".gif", ".png", ".bmp" };

        /// <summary>
        /// The name to save under; once saved, the saved file's name.
        /// </summary>
        public string OFileName { get; set; }

        /// <summary>
        /// The folder, from the site's root.
        /// </summary>
        public string Path { get; set; }

        public int Size { get; set; }

        public string MSG { get; set; }

        public bool UpLoadIMG(FileUpload fileUpload)
        {
            string extension = System.IO.Path.GetExtension(fileUpload.FileName ?? string.Empty).ToLower();
            if (!fileUpload.HasFile || !imageTypes.Contains(extension))
            {
                MSG = "指定的文件类型不符合要求";
                return false;
            }
            if (fileUpload.FileBytes.Length > Size)
            {
                MSG = "指定的文件大小不符合要求!";
                return false;
            }
            string folder = HttpContext.Current.Server.MapPath("~/" + Path);
            Directory.CreateDirectory(folder);
            OFileName += extension;
            File.WriteAllBytes(System.IO.Path.Combine(folder, OFileName), fileUpload.FileBytes);
            MSG = "图片上传成功!";
            return true;
        }
    }
}
