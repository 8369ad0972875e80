using System.IO;
using System.Text;

namespace Ufida.T.TUFO.FormReport.UIP
{
    /// <summary>
    /// 报表页面日志: text kept for a failed calculation, written as one file into a folder.
    /// </summary>
    public class TUFOUipLogs
    {
        private readonly string folder;
        private readonly string fileName;
        private readonly StringBuilder content = new StringBuilder();

        public TUFOUipLogs(string folder, string fileName)
        {
            this.folder = folder.Replace('\\', Path.DirectorySeparatorChar);
            this.fileName = fileName;
        }

        public void addContent(string text)
        {
            content.AppendLine(text);
        }

        /// <summary>
        /// Writes the text into the file (the folder is made when missing).
        /// </summary>
        public void writeLogs()
        {
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, fileName), content.ToString(), Encoding.UTF8);
        }
    }
}
