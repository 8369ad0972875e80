// Replacement for the Zip.Utility library's ZIPPER (no registry serves it): zips the listed files
// into one archive, each under its file name (UTF-8), with System.IO.Compression.
using System;
using System.Collections;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace Zip.Utility
{
    public class ZIPPER : IDisposable
    {
        /// <summary>
        /// The folder the files are zipped from.
        /// </summary>
        public string FolderToZIP { get; set; }

        /// <summary>
        /// The full paths of the files to zip.
        /// </summary>
        public ArrayList FileNamesToZIP { get; set; }

        /// <summary>
        /// The full path of the archive to write; an archive already there is replaced.
        /// </summary>
        public string FileNameZipped { get; set; }

        public void ZipFiles()
        {
            using (FileStream stream = File.Create(FileNameZipped))
            using (ZipArchive archive = new ZipArchive(stream, ZipArchiveMode.Create, false, Encoding.UTF8))
            {
                foreach (string file in FileNamesToZIP)
                {
                    // the name after the last separator of either kind: the callers join paths with '\'
                    string name = file.Substring(Math.Max(file.LastIndexOf('/'), file.LastIndexOf('\\')) + 1);
                    using (Stream entry = archive.CreateEntry(name).Open())
                    using (FileStream source = File.OpenRead(file))
                    {
                        source.CopyTo(entry);
                    }
                }
            }
        }

        public void Dispose()
        {
        }
    }
}
