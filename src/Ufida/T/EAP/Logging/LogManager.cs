using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace Ufida.T.EAP.Logging
{
    /// <summary>
    /// The rest of LogManager: loggers by source, and adding a folder's files to a zip.
    /// </summary>
    public sealed partial class LogManager
    {
        public static ILog ForSource(string source)
        {
            return GetLogger(source);
        }

        /// <summary>
        /// Adds the files of the folder and its sub-folders under the parent path in the zip;
        /// only the file named fileName when one is given.
        /// </summary>
        private static void ZipSetp1(string folder, ZipOutputStream stream, string parentPath, string fileName)
        {
            foreach (string file in Directory.GetFiles(folder))
            {
                if (!string.IsNullOrEmpty(fileName) && Path.GetFileName(file) != fileName)
                {
                    continue;
                }
                ZipEntry entry = new ZipEntry(parentPath + Path.GetFileName(file));
                stream.PutNextEntry(entry);
                using (FileStream input = File.OpenRead(file))
                {
                    input.CopyTo(stream);
                }
            }
            foreach (string directory in Directory.GetDirectories(folder))
            {
                ZipSetp1(directory, stream, parentPath + Path.GetFileName(directory) + "/", fileName);
            }
        }
    }
}
