using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using ICSharpCode.SharpZipLib.Zip;
using Ufida.T.EAP.Aop;
using Ufida.T.TUFO.FormReport.DTO;
using Ufida.T.TUFO.FormReport.Interface;

namespace Ufida.T.TUFO.FormReport.UIP
{
    /// <summary>
    /// 报表公共处理: the ids a page is handed, and the export files of templates and reports. An
    /// exported template or report is a zip of its data file and KeyWords.xml (the data file's
    /// name and the keywords), the form the imports read back.
    /// </summary>
    public class FormReportCommon
    {
        /// <summary>
        /// 是否数值: whether the text is a number.
        /// </summary>
        public static bool IsNumberic(string value)
        {
            double number;
            return double.TryParse(value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out number);
        }

        /// <summary>
        /// 拆分ID串: the ids of a comma-separated list, blanks left out.
        /// </summary>
        public static List<string> DealId(string ids)
        {
            List<string> list = new List<string>();
            foreach (string id in (ids ?? string.Empty).Split(','))
            {
                if (id.Trim().Length > 0)
                {
                    list.Add(id.Trim());
                }
            }
            return list;
        }

        /// <summary>
        /// 生成模板导出文件: one zip a template that has a stored file; compressManagePath gets
        /// the name of the zip of them all.
        /// </summary>
        public ArrayList CreateTemplateFile(List<string> templateIds, string root, string opFlag, ref string compressManagePath)
        {
            ITemplateInterface templateService = ServiceFactory.getService() as ITemplateInterface;
            IKeyWords keyWordsService = ServiceFactory.getService() as IKeyWords;
            ArrayList files = new ArrayList();
            foreach (string templateId in templateIds)
            {
                ReportTemplateBasicDTO basic = templateService.GetTemplateBasicByID(templateId);
                ReportTemplateFormatDTO format = templateService.GetTemplateFormatByID(templateId);
                if (basic == null || format == null)
                {
                    continue;
                }
                byte[] data = format.TemplateBilloneData == null || format.TemplateBilloneData.Length == 1 ? format.TemplateData : format.TemplateBilloneData;
                files.Add(CreateFile(root, basic.Name, data, keyWordsService.GetTemplateKeyWords(templateId)));
            }
            compressManagePath = DateTime.Now.ToString("yyyyMMddHHmmssfff") + "_Template";
            return files;
        }

        /// <summary>
        /// 生成报表导出文件: one zip a report that has a stored file, with the report's keyword
        /// values; compressManagePath gets the name of the zip of them all.
        /// </summary>
        public ArrayList CreateReportFile(List<string> reportIds, string root, string opFlag, ref string compressManagePath)
        {
            IReportInterface reportService = ServiceFactory.getService() as IReportInterface;
            IKeyWords keyWordsService = ServiceFactory.getService() as IKeyWords;
            ArrayList files = new ArrayList();
            foreach (string reportId in reportIds)
            {
                ReportBasicDTO basic = reportService.GetReportBasicByID(reportId);
                ReportFormatDTO format = reportService.GetReportFormatByID(reportId);
                if (basic == null || format == null)
                {
                    continue;
                }
                files.Add(CreateFile(root, basic.ReportName, format.FormatData, keyWordsService.GetReportKeyValue(reportId)));
            }
            compressManagePath = DateTime.Now.ToString("yyyyMMddHHmmssfff") + "_Report";
            return files;
        }

        /// <summary>
        /// 打包: zips the files into targetZipFile and deletes them.
        /// </summary>
        public void BuildZipFile(ArrayList sourceFiles, string root, ref string targetZipFile)
        {
            using (ZipOutputStream zip = new ZipOutputStream(File.Create(targetZipFile)))
            {
                foreach (string file in sourceFiles)
                {
                    AddEntry(zip, Path.GetFileName(file), File.ReadAllBytes(file));
                }
            }
            foreach (string file in sourceFiles)
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// The zip of one template or report in the folder: its data file (name.cll) and KeyWords.xml.
        /// </summary>
        private static string CreateFile(string root, string name, byte[] data, List<ReportKeyWordsDataDTO> keyWords)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement keys = doc.CreateElement("KeyWords");
            doc.AppendChild(keys);
            XmlElement dataFile = doc.CreateElement("DataFile");
            dataFile.SetAttribute("FileName", name + ".cll");
            keys.AppendChild(dataFile);
            foreach (ReportKeyWordsDataDTO keyWord in keyWords)
            {
                XmlElement item = doc.CreateElement("KeyItem");
                item.SetAttribute("Name", keyWord.KeyName);
                item.InnerText = keyWord.KeyValue ?? string.Empty;
                keys.AppendChild(item);
            }
            string path = Path.Combine(root, Guid.NewGuid().ToString("N") + "_" + name + ".zip");
            using (ZipOutputStream zip = new ZipOutputStream(File.Create(path)))
            {
                AddEntry(zip, "KeyWords.xml", Encoding.UTF8.GetBytes(doc.OuterXml));
                AddEntry(zip, name + ".cll", data ?? new byte[0]);
            }
            return path;
        }

        private static void AddEntry(ZipOutputStream zip, string name, byte[] content)
        {
            zip.PutNextEntry(new ZipEntry(name) { IsUnicodeText = true });
            zip.Write(content, 0, content.Length);
            zip.CloseEntry();
        }
    }
}
