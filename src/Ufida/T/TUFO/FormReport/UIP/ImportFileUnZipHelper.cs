using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Web;
using System.Xml;
using ICSharpCode.SharpZipLib.Zip;
using Ufida.T.TUFO.FormReport.DTO;

namespace Ufida.T.TUFO.FormReport.UIP
{
    /// <summary>
    /// 导入文件解压: the zip of a report's data (or a template) as the exports write it: its data
    /// file and KeyWords.xml (an XML file of its own encoding) (&lt;KeyWords&gt;&lt;DataFile FileName/&gt;&lt;ProductVersion/&gt;&lt;KeyItem Name&gt;value…).
    /// UnzipFileInfo holds what was read: "_FileInfo_datafile" and "_FileInfo_filename" (the data
    /// file's name), "_FileInfo_productversion", "_File_" + name (each file's text) and
    /// "_KeyWord_" + name (each keyword's value).
    /// </summary>
    public class ImportFileUnZipHelper
    {
        private const string KeyWordsFile = "KeyWords.xml";
        private const string FileInfo = "_FileInfo_";
        private const string KeyWord = "_KeyWord_";
        private readonly Dictionary<string, byte[]> files = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
        private readonly List<string> keyNames = new List<string>();
        private readonly ReportKeyWordsDataTypeDTO keyDataType;
        private readonly UnZipFlag completeFlag;
        private UnZipFlag flag = UnZipFlag.FileSuffixError;

        /// <summary>
        /// The zip as read from a stream: Begin once its data file is found.
        /// </summary>
        public ImportFileUnZipHelper(ZipInputStream zip, ReportKeyWordsDataTypeDTO keyDataType)
        {
            this.keyDataType = keyDataType;
            completeFlag = UnZipFlag.Complete;
            UnzipFileInfo = new Dictionary<string, string>();
            if (Read(zip))
            {
                flag = UnZipFlag.Begin;
            }
        }

        /// <summary>
        /// The uploaded zip (root, the folder of the page's files, is not written: the zip is read
        /// in memory): XmlHasReportData when its KeyWords.xml names its data file.
        /// </summary>
        public ImportFileUnZipHelper(HttpPostedFile upload, string root, ReportKeyWordsDataTypeDTO keyDataType)
        {
            this.keyDataType = keyDataType;
            completeFlag = UnZipFlag.XmlHasReportData;
            UnzipFileInfo = new Dictionary<string, string>();
            if (Read(new ZipInputStream(upload.InputStream)) && files.ContainsKey(KeyWordsFile))
            {
                flag = UnZipFlag.XmlHasReportData;
            }
        }

        /// <summary>
        /// 解压信息
        /// </summary>
        public Dictionary<string, string> UnzipFileInfo { get; private set; }

        public UnZipFlag GetUnZipFlag()
        {
            return flag;
        }

        /// <summary>
        /// Makes the import complete once the data file is there (the keywords being given).
        /// </summary>
        public void SetFlagComplete()
        {
            if (files.ContainsKey(GetFileInfoInDict("datafile")))
            {
                flag = completeFlag;
            }
        }

        /// <summary>
        /// 默认关键字: the year, month, company and posting of the report where the zip names none.
        /// </summary>
        public void AddDefaultKeyWorlds(string year, string month, string deptName, string keyProof)
        {
            AddKeyWord("KeyYear", year, false);
            AddKeyWord("KeyMonth", month, false);
            AddKeyWord("KeyDeptName", deptName, false);
            AddKeyWord("KeyProof", keyProof, false);
        }

        public string GetFileInfoInDict(string name)
        {
            string value;
            return UnzipFileInfo.TryGetValue(FileInfo + name.ToLower(), out value) ? value : string.Empty;
        }

        public string GetKeyWordValueInDict(string keyName)
        {
            string value;
            return UnzipFileInfo.TryGetValue(KeyWord + keyName, out value) ? value : string.Empty;
        }

        /// <summary>
        /// The keywords (with the defaults added) in their order, of the data type of the import.
        /// </summary>
        public List<ReportKeyWordsDataDTO> GetKeyWordListInDict()
        {
            List<ReportKeyWordsDataDTO> list = new List<ReportKeyWordsDataDTO>();
            foreach (string keyName in keyNames)
            {
                list.Add(new ReportKeyWordsDataDTO { KeyName = keyName, KeyValue = GetKeyWordValueInDict(keyName), KeyDataType = keyDataType, SortId = list.Count + 1 });
            }
            return list;
        }

        /// <summary>
        /// The keywords, as those of the template or report of the id.
        /// </summary>
        public List<ReportKeyWordsDataDTO> GetKeyWordListInDict(string id)
        {
            List<ReportKeyWordsDataDTO> list = GetKeyWordListInDict();
            list.ForEach(k => k.ID = id);
            return list;
        }

        /// <summary>
        /// 数据文件: the content of the data file; empty when there is none.
        /// </summary>
        public byte[] ReportDataInByteArray()
        {
            byte[] data;
            return files.TryGetValue(GetFileInfoInDict("datafile"), out data) ? data : new byte[0];
        }

        /// <summary>
        /// Lets go of the unzipped files.
        /// </summary>
        public void DeleteUnzipFile()
        {
            files.Clear();
        }

        /// <summary>
        /// Reads the files of the zip, and its keywords; whether it names a data file it holds (the
        /// one file beside KeyWords.xml when that names none).
        /// </summary>
        private bool Read(ZipInputStream zip)
        {
            try
            {
                for (ZipEntry entry = zip.GetNextEntry(); entry != null; entry = zip.GetNextEntry())
                {
                    if (entry.IsFile)
                    {
                        MemoryStream content = new MemoryStream();
                        zip.CopyTo(content);
                        string name = Path.GetFileName(entry.Name);
                        files[name] = content.ToArray();
                        UnzipFileInfo["_File_" + name] = Text(files[name]);
                    }
                }
            }
            catch (ZipException)
            {
                return false;
            }
            string dataFile = null;
            byte[] keyWords;
            if (files.TryGetValue(KeyWordsFile, out keyWords))
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                try
                {
                    doc.Load(new MemoryStream(keyWords));
                }
                catch (XmlException)
                {
                    return false;
                }
                XmlNode dataFileNode = doc.DocumentElement.SelectSingleNode("DataFile");
                if (dataFileNode != null && dataFileNode.Attributes["FileName"] != null)
                {
                    dataFile = dataFileNode.Attributes["FileName"].Value;
                }
                XmlNode version = doc.DocumentElement.SelectSingleNode("ProductVersion");
                UnzipFileInfo[FileInfo + "productversion"] = version == null ? string.Empty : version.InnerText;
                foreach (XmlNode item in doc.DocumentElement.SelectNodes("KeyItem"))
                {
                    if (item.Attributes["Name"] != null)
                    {
                        AddKeyWord(item.Attributes["Name"].Value.Trim(), item.InnerText, true);
                    }
                }
            }
            else if (files.Count == 1)
            {
                foreach (string name in files.Keys)
                {
                    dataFile = name;
                }
            }
            if (dataFile == null || !files.ContainsKey(dataFile))
            {
                return false;
            }
            UnzipFileInfo[FileInfo + "datafile"] = dataFile;
            UnzipFileInfo[FileInfo + "filename"] = dataFile;
            return true;
        }

        private void AddKeyWord(string keyName, string value, bool replace)
        {
            if (!keyNames.Contains(keyName))
            {
                keyNames.Add(keyName);
            }
            else if (!replace)
            {
                return;
            }
            UnzipFileInfo[KeyWord + keyName] = value ?? string.Empty;
        }

        /// <summary>
        /// A data file's text: GB2312, as the pages read a data file, unless it starts with a byte
        /// order mark.
        /// </summary>
        private static string Text(byte[] content)
        {
            using (StreamReader reader = new StreamReader(new MemoryStream(content), Encoding.GetEncoding("gb2312"), true))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
