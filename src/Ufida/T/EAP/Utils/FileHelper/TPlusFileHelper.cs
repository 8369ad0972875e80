using System.IO;

namespace Ufida.T.EAP.Utils.FileHelper
{
    /// <summary>
    /// 文件上传: posted files are kept in the temporary folder, one folder a position.
    /// </summary>
    public static class TPlusFileHelper
    {
        /// <summary>
        /// Stores the content and returns the full path of the stored file.
        /// </summary>
        public static string Upload(UploadParam param)
        {
            string folder = Path.Combine(Path.GetTempPath(), "TPlusUpload", param.Position.ToString());
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, Path.GetFileName(param.FileName));
            using (FileStream file = File.Create(path))
            {
                param.Content.CopyTo(file);
            }
            return path;
        }
    }
}
