using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using ICSharpCode.SharpZipLib.Zip;
using Newtonsoft.Json;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.CommonInterface.SystemManagement;
using Ufida.T.EAP.Data;
using Ufida.T.TUFO.FormReport.DTO;
using Ufida.T.TUFO.FormReport.Interface;

namespace Ufida.T.TUFO.FormReport.UIP
{
    /// <summary>
    /// 报表公共处理: the ids a page is handed, and the export files of templates and reports. An
    /// exported template or report is a zip of its data file and KeyWords.xml (the data file's
    /// name and the keywords), the form the imports read back.
    /// The save code turns a sheet as the page's script posts it (its cells, DataItemNew) into the
    /// template's and report's sheet data and hands them to the report service:
    /// a sheet's formulas as &lt;ReportModel&gt;&lt;Sheet Index Rows Cols&gt;&lt;Formula type="report"&gt;
    /// &lt;cell row col formulatext&gt;text&lt;/cell&gt;…, and its cells (the template's model, a report's
    /// data, the data files the imports read) as &lt;ReportModel&gt;&lt;Sheet Index&gt;&lt;Total rows cols/&gt;
    /// &lt;Cell row col [formulatext]&gt;value&lt;/Cell&gt;….
    /// </summary>
    public class FormReportCommon
    {
        /// <summary>
        /// 单元格: a cell as the page's script shows it: its row and column (from 1), its
        /// formula and its text.
        /// </summary>
        public class DataItem
        {
            public string R { get; set; }

            public string C { get; set; }

            public string F { get; set; }

            public string T { get; set; }
        }

        /// <summary>
        /// 单元格 as the page's script posts a sheet: its row and column (from 1), its type (T: "f"
        /// for a formula cell), its formula (F) and its value (V).
        /// </summary>
        public class DataItemNew
        {
            public string R { get; set; }

            public string C { get; set; }

            public string T { get; set; }

            public string F { get; set; }

            public string V { get; set; }
        }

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

        /// <summary>
        /// 表页公式: the formula XML of a sheet of the formula cells.
        /// </summary>
        public string StructFormulas(List<DataItemNew> formulaItems, int cols, int rows, int curSheet)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement sheet = SheetElement(doc, curSheet);
            sheet.SetAttribute("Rows", rows.ToString());
            sheet.SetAttribute("Cols", cols.ToString());
            XmlElement formula = doc.CreateElement("Formula");
            formula.SetAttribute("type", "report");
            sheet.AppendChild(formula);
            foreach (DataItemNew item in formulaItems)
            {
                XmlElement cell = doc.CreateElement("cell");
                cell.SetAttribute("row", item.R);
                cell.SetAttribute("col", item.C);
                cell.SetAttribute("formulatext", item.F ?? string.Empty);
                cell.InnerText = item.V ?? string.Empty;
                formula.AppendChild(cell);
            }
            return doc.OuterXml;
        }

        /// <summary>
        /// 同时更新模板公式和模型: the sheet's formula cells become its formulas and all its cells
        /// its model; false when the template is not found or the service refuses.
        /// </summary>
        public bool UpdateAll(string templateId, object result, int cols, int rows, int curSheet, string updateId)
        {
            List<DataItemNew> items = ToItems(result);
            return SaveTemplateSheet(templateId, curSheet, updateId, StructFormulas(items.FindAll(IsFormula), cols, rows, curSheet), StructCells(items, cols, rows, curSheet), cols, rows);
        }

        /// <summary>
        /// 更新模板公式: the formula cells of the sheet (its cells as posted) become its formulas.
        /// </summary>
        public bool UpdateTemplateFormula(string templateId, string formulas, int cols, int rows, int curSheet, string updateId)
        {
            return SaveTemplateSheet(templateId, curSheet, updateId, StructFormulas(ToItems(formulas).FindAll(IsFormula), cols, rows, curSheet), null, cols, rows);
        }

        /// <summary>
        /// 更新模板模型: the sheet's model (its print settings as the page's script gives them) and size.
        /// </summary>
        public bool UpdateTemplateModel(string templateId, string models, int cols, int rows, int curSheet, string updateId)
        {
            return SaveTemplateSheet(templateId, curSheet, updateId, null, models ?? string.Empty, cols, rows);
        }

        /// <summary>
        /// 更新报表数据: the sheet's cells become the report's data of the sheet; false when the report
        /// is not found or the service refuses.
        /// </summary>
        public bool UpdateReportData(string reportId, object dataSource, int cols, int rows, int curSheet, string sheetName, string updateId)
        {
            IReportInterface reportService = ServiceFactory.getService() as IReportInterface;
            IKeyWords keyWordsService = ServiceFactory.getService() as IKeyWords;
            ReportBasicDTO basic = reportService.GetReportBasicByID(reportId);
            if (basic == null || string.IsNullOrEmpty(basic.ReportID))
            {
                return false;
            }
            List<ReportDataDTO> dataList = reportService.GetReportDataByID(reportId) ?? new List<ReportDataDTO>();
            ReportDataDTO data = dataList.Find(d => d.Sheet == curSheet);
            if (data == null)
            {
                data = new ReportDataDTO { ReportID = reportId, TemplateId = basic.TemplateId, Sheet = curSheet };
                dataList.Add(data);
            }
            data.Rows = rows;
            data.Cols = cols;
            data.SheetName = sheetName ?? string.Empty;
            data.ReportData = StructCells(ToItems(dataSource), cols, rows, curSheet);
            data.UpdateID = updateId;
            basic.UpdateID = updateId;
            return reportService.UpdateReport(basic, reportService.GetReportFormatByID(reportId), dataList, keyWordsService.GetReportKeyValue(reportId));
        }

        /// <summary>
        /// 报表数据转公式格式: the cells of a sheet's data (ReportModel) as the cells of a formula
        /// XML (&lt;formula&gt;&lt;cell row col formulatext&gt;text&lt;/cell&gt;…), which CreateReportJson reads.
        /// </summary>
        public static string ConvertFormReportXml(string reportData)
        {
            XmlDocument target = new XmlDocument();
            XmlElement formula = target.CreateElement("formula");
            target.AppendChild(formula);
            XmlDocument source = new XmlDocument();
            source.XmlResolver = null;
            try
            {
                source.LoadXml(reportData ?? string.Empty);
            }
            catch (XmlException)
            {
                return target.OuterXml;
            }
            XmlNode sheet = source.DocumentElement.FirstChild;
            foreach (XmlNode node in sheet == null ? source.CreateDocumentFragment().ChildNodes : sheet.ChildNodes)
            {
                if (node.NodeType != XmlNodeType.Element || string.Equals(node.Name, "Total", StringComparison.OrdinalIgnoreCase) || node.Attributes["row"] == null || node.Attributes["col"] == null)
                {
                    continue;
                }
                XmlElement cell = target.CreateElement("cell");
                cell.SetAttribute("row", node.Attributes["row"].Value);
                cell.SetAttribute("col", node.Attributes["col"].Value);
                if (node.Attributes["formulatext"] != null)
                {
                    cell.SetAttribute("formulatext", node.Attributes["formulatext"].Value);
                }
                cell.InnerText = node.InnerText;
                formula.AppendChild(cell);
            }
            return target.OuterXml;
        }

        /// <summary>
        /// 单元格数据: the cells (row above 0) of a formula XML as the page's script shows them, JSON
        /// of DataItem with the HTML characters of their texts escaped; encoded for a quoted script
        /// string when encode is set.
        /// </summary>
        public static string CreateReportJson(string formulaXml, bool encode)
        {
            List<DataItem> items = new List<DataItem>();
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            try
            {
                doc.LoadXml(formulaXml ?? string.Empty);
                foreach (XmlNode node in doc.DocumentElement.ChildNodes)
                {
                    int row;
                    if (node.Attributes == null || node.Attributes["row"] == null || !int.TryParse(node.Attributes["row"].Value, out row) || row == 0)
                    {
                        continue;
                    }
                    items.Add(new DataItem
                    {
                        R = node.Attributes["row"].Value,
                        C = node.Attributes["col"] == null ? string.Empty : node.Attributes["col"].Value,
                        F = node.Attributes["formulatext"] == null ? string.Empty : node.Attributes["formulatext"].Value,
                        T = node.InnerText
                    });
                }
            }
            catch (XmlException)
            {
            }
            string json = JsonConvert.SerializeObject(items, new JsonSerializerSettings { StringEscapeHandling = StringEscapeHandling.EscapeHtml });
            return encode ? System.Web.HttpUtility.JavaScriptStringEncode(json) : json;
        }

        /// <summary>
        /// 关键字报表名: the keywords' values (those not empty) joined by "_".
        /// </summary>
        public static string CreateKeyReportName(List<ReportKeyWordsDataDTO> keyWords)
        {
            List<string> values = new List<string>();
            foreach (ReportKeyWordsDataDTO keyWord in keyWords)
            {
                if (!string.IsNullOrEmpty(keyWord.KeyValue))
                {
                    values.Add(keyWord.KeyValue);
                }
            }
            return string.Join("_", values.ToArray());
        }

        /// <summary>
        /// 单位名称: the company of the account; empty when the account has none.
        /// </summary>
        public static string GetCompanyName()
        {
            IAccount accountService = ServiceFactory.getService() as IAccount;
            UFTable table = accountService.GetModifyAccount();
            if (table.DataTable != null && table.DataTable.Rows.Count > 0 && table.DataTable.Columns.Contains("CompanyName"))
            {
                return Convert.ToString(table.DataTable.Rows[0]["CompanyName"]);
            }
            return string.Empty;
        }

        /// <summary>
        /// Saves a sheet of the template: its formula text and model when given (null leaves
        /// them), its size and the update id, with the rest of the template as the service has it.
        /// </summary>
        private static bool SaveTemplateSheet(string templateId, int curSheet, string updateId, string formulaText, string templateStyle, int cols, int rows)
        {
            ITemplateInterface templateService = ServiceFactory.getService() as ITemplateInterface;
            ReportTemplateBasicDTO basic = templateService.GetTemplateBasicByID(templateId);
            if (basic == null || string.IsNullOrEmpty(basic.TemplateID))
            {
                return false;
            }
            List<ReportTemplateFormulasDTO> formulas = templateService.GetTemplateFormulasByID(templateId) ?? new List<ReportTemplateFormulasDTO>();
            ReportTemplateFormulasDTO formula = formulas.Find(f => f.Sheet == curSheet);
            if (formula == null)
            {
                formula = new ReportTemplateFormulasDTO { TemplateID = templateId, Sheet = curSheet, SheetName = string.Empty, FormulaText = string.Empty };
                formulas.Add(formula);
            }
            List<ReportTemplateModelDTO> models = templateService.GetTemplateModelByID(templateId) ?? new List<ReportTemplateModelDTO>();
            ReportTemplateModelDTO model = models.Find(m => m.Sheet == curSheet);
            if (model == null)
            {
                model = new ReportTemplateModelDTO { TemplateID = templateId, Sheet = curSheet, SheetName = string.Empty, TemplateStyle = string.Empty };
                models.Add(model);
            }
            if (formulaText != null)
            {
                formula.FormulaText = formulaText;
                formula.UpdateFlag = ReportTemplateFormulasDTO.FormulaState.Use;
                formula.UpdateID = updateId;
            }
            if (templateStyle != null)
            {
                model.TemplateStyle = templateStyle;
            }
            model.Rows = rows;
            model.Cols = cols;
            model.UpdateID = updateId;
            basic.UpdateID = updateId;
            return templateService.UpdateTemplate(basic, templateService.GetTemplateFormatByID(templateId), formulas, models);
        }

        /// <summary>
        /// The cells of a sheet as data (ReportModel with its size), formula cells with their formula.
        /// </summary>
        private static string StructCells(List<DataItemNew> items, int cols, int rows, int curSheet)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement sheet = SheetElement(doc, curSheet);
            XmlElement total = doc.CreateElement("Total");
            total.SetAttribute("rows", rows.ToString());
            total.SetAttribute("cols", cols.ToString());
            sheet.AppendChild(total);
            foreach (DataItemNew item in items)
            {
                XmlElement cell = doc.CreateElement("Cell");
                cell.SetAttribute("row", item.R);
                cell.SetAttribute("col", item.C);
                if (IsFormula(item))
                {
                    cell.SetAttribute("formulatext", item.F ?? string.Empty);
                }
                cell.InnerText = item.V ?? string.Empty;
                sheet.AppendChild(cell);
            }
            return doc.OuterXml;
        }

        private static XmlElement SheetElement(XmlDocument doc, int curSheet)
        {
            XmlElement model = doc.CreateElement("ReportModel");
            doc.AppendChild(model);
            XmlElement sheet = doc.CreateElement("Sheet");
            sheet.SetAttribute("Index", curSheet.ToString());
            model.AppendChild(sheet);
            return sheet;
        }

        private static bool IsFormula(DataItemNew item)
        {
            return string.Equals(item.T, "f", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The cells of a posted sheet: JSON text, or the posted array or object, of DataItemNew.
        /// </summary>
        private static List<DataItemNew> ToItems(object posted)
        {
            string json = posted == null ? string.Empty : posted is string || posted is AjaxPro.IJavaScriptObject ? posted.ToString() : JsonConvert.SerializeObject(posted);
            if (json.Trim().Length <= 1)
            {
                return new List<DataItemNew>();
            }
            return (List<DataItemNew>)AjaxPro.JavaScriptDeserializer.DeserializeFromJson(json, typeof(List<DataItemNew>));
        }

        private static void AddEntry(ZipOutputStream zip, string name, byte[] content)
        {
            zip.PutNextEntry(new ZipEntry(name) { IsUnicodeText = true });
            zip.Write(content, 0, content.Length);
            zip.CloseEntry();
        }
    }
}
