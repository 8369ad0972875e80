// The steps of the import through temporary tables (CreateTempTable, ExcelToTempTable,
// CreateSecondLayerTempTable, TempTableToSecondLayerTempTable, DropTempTable) and the updates
// after an import (UpdateInventoryLocation, UpdateBomForImportedVersion) are plain stand-ins:
// those tables and records are the account database's (SQL Server), which is not here. The
// table maps name one table a voucher and the steps do nothing else. The rest works for real on
// what it is handed: the template's metadata, the workbooks and the rows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Web.Hosting;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Ufida.T.BAP.Web.ImportExport;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.DTS.DTO;
using Ufida.T.EAP.DTS.Interface;
using Ufida.T.EAP.SystemObject;
using DomainDTO = Ufida.T.EAP.Domains.DTO;
using GridTableInfo = Ufida.T.EAP.SystemObject.MelverelGrid.TableInfo;
using GridColumnInfo = Ufida.T.EAP.SystemObject.MelverelGrid.TableColumnInfo;

namespace Ufida.T.EAP.DTOAndExcelTransfer
{
    /// <summary>
    /// 导入导出: turns the rows of a workbook into the DTOs of a voucher and DTOs into a
    /// workbook, by the columns of the voucher's template (the visible header controls and the
    /// columns of its visible tables, or the columns of a table template), and hands the DTOs to
    /// the voucher's import (IDataTransfer). A workbook has one sheet: a tip row where the
    /// template has a FirstRowTip, a row of the column titles, then one row a record (a record
    /// with detail rows takes one row a detail).
    /// </summary>
    public class ImportAndExport : IDataTransfer
    {
        private const string FailReasonTitle = "失败原因";

        private readonly string voucherName;

        public ImportAndExport(string voucherName)
        {
            this.voucherName = voucherName;
        }

        /// <summary>
        /// A column of the workbook: the DTO field it holds (a field of the reference RefLinkField
        /// names, or of the rows of the list ChildList names) and whether it must be filled.
        /// </summary>
        private class Column
        {
            public string Field;
            public string Title;
            public bool Required;
            public string RefLinkField;
            public string RefShowField;
            public string ChildList;
        }

        #region 模板与导出

        /// <summary>
        /// Writes the template's workbook (the column titles, a required one in red) and answers
        /// its path.
        /// </summary>
        public string GetTemplate(DomainDTO metaData, VoucherType type)
        {
            return Save(NewWorkbook(metaData, GetColumns(metaData), false), FileTitle(metaData, null));
        }

        public string TransferDTOToExcel(DomainDTO metaData, IList list, VoucherType type)
        {
            return TransferDTOToExcel(metaData, list, type, -1);
        }

        /// <summary>
        /// Writes the DTOs into a workbook of the template and answers its path; a batch (0, 1, …)
        /// gets its number in the file's name.
        /// </summary>
        public string TransferDTOToExcel(DomainDTO metaData, IList list, VoucherType type, int exportTimes)
        {
            List<Column> columns = GetColumns(metaData);
            IWorkbook workbook = NewWorkbook(metaData, columns, false);
            ISheet sheet = workbook.GetSheetAt(0);
            foreach (object row in list)
            {
                DomainDTO dto = row as DomainDTO;
                if (dto != null)
                {
                    WriteRecord(sheet, columns, dto, null);
                }
            }
            return Save(workbook, FileTitle(metaData, exportTimes < 0 ? null : "(" + (exportTimes + 1) + ")"));
        }

        /// <summary>
        /// Puts the rows of the workbooks (of one template) into one and answers its path.
        /// </summary>
        public string CombineExcel(DomainDTO metaData, List<string> files)
        {
            IWorkbook workbook = NewWorkbook(metaData, GetColumns(metaData), false);
            ISheet sheet = workbook.GetSheetAt(0);
            int first = HeaderRow(metaData) + 1;
            foreach (string file in files)
            {
                ISheet part = Open(file).GetSheetAt(0);
                for (int i = first; i <= part.LastRowNum; i++)
                {
                    IRow from = part.GetRow(i);
                    IRow to = sheet.CreateRow(sheet.LastRowNum + 1);
                    for (int c = 0; from != null && c < from.LastCellNum; c++)
                    {
                        ICell cell = from.GetCell(c);
                        if (cell != null && cell.CellType == CellType.Numeric)
                        {
                            to.CreateCell(c).SetCellValue(cell.NumericCellValue);
                        }
                        else if (cell != null)
                        {
                            to.CreateCell(c).SetCellValue(cell.ToString());
                        }
                    }
                }
            }
            return Save(workbook, FileTitle(metaData, null));
        }

        #endregion

        #region 导入

        /// <summary>
        /// The DTOs of the workbook's rows, each column in the field of its title (or of its field
        /// name), then an OperateLogs of the rows that could not be read: an empty required cell
        /// or a value the field can't take. An empty row is left out. isClear (to clear a code no
        /// record has) concerns the references, which the services resolve on saving.
        /// </summary>
        public IList TransferExcelToDTOS(DomainDTO metaData, string fileName, bool isClear, VoucherType type)
        {
            List<Column> columns = GetColumns(metaData);
            ISheet sheet = Open(fileName).GetSheetAt(0);
            int headerRow = HeaderRow(metaData);
            IRow header = sheet.GetRow(headerRow);
            Column[] byCell = new Column[header == null ? 0 : header.LastCellNum];
            for (int c = 0; c < byCell.Length; c++)
            {
                string title = header.GetCell(c) == null ? string.Empty : header.GetCell(c).ToString().Trim();
                byCell[c] = columns.Find(column => column.Title == title)
                    ?? columns.Find(column => string.Equals(column.Field, title, StringComparison.OrdinalIgnoreCase));
            }
            string dtoName = Convert.ToString(metaData.GetFieldValue("DtoName"));
            ArrayList dtos = new ArrayList();
            OperateLogs log = new OperateLogs { VoucherName = voucherName };
            DataFormatter formatter = new DataFormatter(CultureInfo.InvariantCulture);
            for (int r = headerRow + 1; r <= sheet.LastRowNum; r++)
            {
                IRow row = sheet.GetRow(r);
                DomainDTO dto = string.IsNullOrEmpty(dtoName) ? new DomainDTO() : DTOPool.getDTOByName(dtoName);
                string failMsg = null;
                bool empty = true;
                foreach (Column column in columns)
                {
                    int c = Array.IndexOf(byCell, column);
                    ICell cell = row == null || c < 0 ? null : row.GetCell(c);
                    string text = cell == null ? string.Empty : formatter.FormatCellValue(cell).Trim();
                    if (text.Length == 0)
                    {
                        if (column.Required && failMsg == null)
                        {
                            failMsg = column.Title + "不能为空";
                        }
                        continue;
                    }
                    empty = false;
                    try
                    {
                        SetValue(dto, column, cell, text);
                    }
                    catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException || e is ArgumentException)
                    {
                        failMsg = failMsg ?? column.Title + "[" + text + "]格式不正确";
                    }
                }
                if (empty)
                {
                    continue;
                }
                if (failMsg == null)
                {
                    dtos.Add(dto);
                }
                else
                {
                    log.Add(new FailLogDTO(failMsg, dto));
                }
            }
            log.FailCount = log.Count;
            dtos.Add(log);
            return dtos;
        }

        /// <summary>
        /// Writes the rows of the log into a workbook of the template, the reason in a last column,
        /// and answers its path.
        /// </summary>
        public string GenerateFailLog(OperateLogs log, VoucherType type, DomainDTO metaData)
        {
            List<Column> columns = GetColumns(metaData);
            IWorkbook workbook = NewWorkbook(metaData, columns, true);
            ISheet sheet = workbook.GetSheetAt(0);
            foreach (FailLogDTO fail in log)
            {
                WriteRecord(sheet, columns, fail.Dto, fail.FailMsg);
            }
            return Save(workbook, FileTitle(metaData, FailReasonTitle));
        }

        /// <summary>
        /// The fail log of an import through temporary tables: the rows of the log.
        /// </summary>
        public string GenerateFailLogNew(Dictionary<string, string> tableMap, VoucherType type, DomainDTO metaData, OperateLogs log)
        {
            return GenerateFailLog(log, type, metaData);
        }

        public string GenerateFailLogForVarcharTempTable(Dictionary<string, string> tableMap, VoucherType type, DomainDTO metaData, OperateLogs log)
        {
            return GenerateFailLog(log, type, metaData);
        }

        #endregion

        #region 临时表

        public Dictionary<string, string> CreateTempTable(DomainDTO metaData, string fileName, int type, out Dictionary<string, Dictionary<string, object>> fields,
            out Dictionary<string, string> titles, out Dictionary<string, List<SqlBulkCopyColumnMapping>> mappings)
        {
            fields = new Dictionary<string, Dictionary<string, object>>();
            titles = new Dictionary<string, string>();
            mappings = new Dictionary<string, List<SqlBulkCopyColumnMapping>>();
            return new Dictionary<string, string> { { voucherName, "#" + voucherName + "_" + DateTime.Now.Ticks } };
        }

        public void ExcelToTempTable(DomainDTO metaData, string fileName, Dictionary<string, string> tableMap, Dictionary<string, List<SqlBulkCopyColumnMapping>> mappings)
        {
        }

        public Dictionary<string, string> CreateSecondLayerTempTable(DomainDTO metaData, string fileName, int type, out Dictionary<string, Dictionary<string, object>> fields,
            out Dictionary<string, string> titles, out Dictionary<string, List<SqlBulkCopyColumnMapping>> mappings)
        {
            return CreateTempTable(metaData, fileName, type, out fields, out titles, out mappings);
        }

        public void TempTableToSecondLayerTempTable(DomainDTO metaData, Dictionary<string, string> firstTableMap, Dictionary<string, string> secondTableMap,
            string firstName, string secondName, Dictionary<string, List<SqlBulkCopyColumnMapping>> firstMappings, Dictionary<string, List<SqlBulkCopyColumnMapping>> secondMappings)
        {
        }

        public void DropTempTable(Dictionary<string, string> tableMap)
        {
        }

        /// <summary>
        /// Sets the locations of the inventories imported since the time.
        /// </summary>
        public void UpdateInventoryLocation(DateTime since)
        {
        }

        /// <summary>
        /// Makes the imported BOMs the current version of their product.
        /// </summary>
        public void UpdateBomForImportedVersion(IList dtos)
        {
        }

        #endregion

        #region IDataTransfer

        public OperateLogs ImportData(DomainDTO metaData, string voucherName, IList dtos, bool isImportStopped)
        {
            return ImportData(metaData, voucherName, dtos, isImportStopped, false);
        }

        /// <summary>
        /// Hands each DTO to the import the registry names for the voucher; a row it refuses goes
        /// into the log (titled as the template) with the reason, after the rows the list's own log
        /// holds. A stopped row (Disabled) is left out unless isImportStopped.
        /// </summary>
        public OperateLogs ImportData(DomainDTO metaData, string voucherName, IList dtos, bool isImportStopped, bool overRecords)
        {
            OperateLogs log = new OperateLogs { VoucherName = voucherName, Title = Convert.ToString(metaData.GetFieldValue("Title")) };
            OperateLogs unread = dtos.Count > 0 ? dtos[dtos.Count - 1] as OperateLogs : null;
            if (unread != null)
            {
                log.AddRange(unread);
            }
            BaseIOData import = new BaseIOData().GetConfigInfo(voucherName).CreateImport();
            foreach (object row in dtos)
            {
                DomainDTO dto = row as DomainDTO;
                if (dto == null || (!isImportStopped && IsStopped(dto)))
                {
                    continue;
                }
                try
                {
                    if (overRecords)
                    {
                        import.ConcreteImportDataWithOverRecords(voucherName, dto);
                    }
                    else
                    {
                        import.ConcreteImportData(voucherName, dto);
                    }
                    log.SucceedCount++;
                }
                catch (Exception e)
                {
                    log.Add(new FailLogDTO(e.Message, dto));
                }
            }
            log.FailCount = log.Count;
            return log;
        }

        /// <summary>
        /// The rows the voucher's export gives for the condition; a stopped row (Disabled) only
        /// with isExportStopped.
        /// </summary>
        public IList ExportData(ref OperateLogs log, DomainDTO metaData, string voucherName, string condition, bool isExportStopped)
        {
            ArrayList rows = new ArrayList();
            foreach (object row in new BaseIOData().GetConfigInfo(voucherName).CreateImport().ConcreteExportData(voucherName, condition))
            {
                if (isExportStopped || !(row is DomainDTO) || !IsStopped((DomainDTO)row))
                {
                    rows.Add(row);
                }
            }
            log.VoucherName = voucherName;
            log.SucceedCount = rows.Count;
            return rows;
        }

        /// <summary>
        /// The batch of an export: ImportExportService.ExportTimes splits none, so batch 0 holds
        /// all the rows and a later one none.
        /// </summary>
        public IList ExportData(ref OperateLogs log, string voucherName, string condition, bool isExportStopped, int exportTimes)
        {
            return exportTimes == 0 ? ExportData(ref log, null, voucherName, condition, isExportStopped) : new ArrayList();
        }

        #endregion

        private static bool IsStopped(DomainDTO dto)
        {
            return true.Equals(dto.GetFieldValue("Disabled"));
        }

        /// <summary>
        /// The columns of the template: the visible (or exported) header controls, then the
        /// columns of the visible tables; or the columns of a table template.
        /// </summary>
        private static List<Column> GetColumns(DomainDTO metaData)
        {
            List<Column> columns = new List<Column>();
            VoucherInfo voucher = metaData as VoucherInfo;
            if (voucher != null)
            {
                foreach (LabelControlInfo control in voucher.LabelControls)
                {
                    if (control.Visible || control.IsExportTemplate)
                    {
                        string field = First(control.FieldName, control.ControlID, control.Name);
                        columns.Add(new Column
                        {
                            Field = field,
                            Title = First(control.Title, field),
                            Required = !control.AllowNone,
                            RefLinkField = control.RefLinkField,
                            RefShowField = control.RefShowField,
                        });
                    }
                }
                foreach (TableInfo table in voucher.Tables)
                {
                    if (table.Visible)
                    {
                        AddColumns(columns, table, table.ParentFieldName);
                    }
                }
            }
            else if (metaData is GridTableInfo)
            {
                AddColumns(columns, (GridTableInfo)metaData, null);
            }
            return columns;
        }

        private static void AddColumns(List<Column> columns, GridTableInfo table, string childList)
        {
            foreach (GridColumnInfo column in table.Columns)
            {
                if (column.Visible || column.IsExportTemplate)
                {
                    string field = First(column.FieldName, column.Name);
                    columns.Add(new Column
                    {
                        Field = field,
                        Title = First(column.ExportTitle, column.Title, field),
                        Required = !column.AllowNull,
                        RefLinkField = column.RefLinkField,
                        ChildList = childList,
                    });
                }
            }
        }

        private static string First(params string[] values)
        {
            foreach (string value in values)
            {
                if (!string.IsNullOrEmpty(value))
                {
                    return value;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// The row of the column titles: after the tip row where the template has a tip.
        /// </summary>
        private static int HeaderRow(DomainDTO metaData)
        {
            return string.IsNullOrEmpty(Convert.ToString(metaData.GetFieldValue("FirstRowTip"))) ? 0 : 1;
        }

        /// <summary>
        /// A workbook of one sheet with the template's tip row (its height FirstRowHeightMultiples
        /// rows) and the row of the column titles; with failReason a last column for it.
        /// </summary>
        private static IWorkbook NewWorkbook(DomainDTO metaData, List<Column> columns, bool failReason)
        {
            IWorkbook workbook = new XSSFWorkbook();
            ISheet sheet = workbook.CreateSheet(SheetName(metaData));
            string tip = Convert.ToString(metaData.GetFieldValue("FirstRowTip"));
            if (!string.IsNullOrEmpty(tip))
            {
                IRow tipRow = sheet.CreateRow(0);
                tipRow.CreateCell(0).SetCellValue(tip);
                int multiples = Convert.ToInt32(metaData.GetFieldValue("FirstRowHeightMultiples") ?? 1);
                tipRow.HeightInPoints = sheet.DefaultRowHeightInPoints * Math.Max(multiples, 1);
            }
            ICellStyle required = workbook.CreateCellStyle();
            IFont red = workbook.CreateFont();
            red.Color = IndexedColors.Red.Index;
            required.SetFont(red);
            IRow header = sheet.CreateRow(HeaderRow(metaData));
            for (int c = 0; c < columns.Count; c++)
            {
                ICell cell = header.CreateCell(c);
                cell.SetCellValue(columns[c].Title);
                if (columns[c].Required)
                {
                    cell.CellStyle = required;
                }
            }
            if (failReason)
            {
                header.CreateCell(columns.Count).SetCellValue(FailReasonTitle);
            }
            return workbook;
        }

        /// <summary>
        /// Writes the record on the next rows: one a row of its first list that has columns, else
        /// one; with failReason the reason after the columns.
        /// </summary>
        private static void WriteRecord(ISheet sheet, List<Column> columns, DomainDTO dto, string failReason)
        {
            Column detail = columns.Find(column => !string.IsNullOrEmpty(column.ChildList));
            IList children = detail == null ? null : dto.GetFieldValue(detail.ChildList) as IList;
            int count = children == null || children.Count == 0 ? 1 : children.Count;
            for (int i = 0; i < count; i++)
            {
                IRow row = sheet.CreateRow(sheet.LastRowNum + 1);
                for (int c = 0; c < columns.Count; c++)
                {
                    DomainDTO source = columns[c].ChildList == null ? dto : (children != null && i < children.Count ? children[i] as DomainDTO : null);
                    WriteCell(row, c, source == null ? null : GetValue(source, columns[c]));
                }
                if (failReason != null)
                {
                    row.CreateCell(columns.Count).SetCellValue(failReason);
                }
            }
        }

        private static void WriteCell(IRow row, int c, object value)
        {
            if (value == null)
            {
                return;
            }
            ICell cell = row.CreateCell(c);
            if (value is DateTime)
            {
                cell.SetCellValue(((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture).Replace(" 00:00:00", string.Empty));
            }
            else if (value is bool)
            {
                cell.SetCellValue((bool)value);
            }
            else if (value is decimal || value is double || value is float || value is int || value is long || value is short)
            {
                cell.SetCellValue(Convert.ToDouble(value, CultureInfo.InvariantCulture));
            }
            else
            {
                cell.SetCellValue(Convert.ToString(value, CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        /// The column's value of the DTO: a reference by its code (or by RefShowField), an
        /// enumeration item by its name.
        /// </summary>
        private static object GetValue(DomainDTO dto, Column column)
        {
            object value = string.IsNullOrEmpty(column.RefLinkField) ? dto.GetFieldValue(column.Field) : dto.GetFieldValue(column.RefLinkField);
            DomainDTO reference = value as DomainDTO;
            if (reference != null)
            {
                return reference.GetFieldValue(First(column.RefShowField, "Code"));
            }
            EnumItem item = value as EnumItem;
            return item != null ? item.Name : value;
        }

        /// <summary>
        /// Sets the cell's value into the DTO's field, of the field's type: a reference gets a DTO
        /// of its class with the code (or RefShowField), an enumeration item the name; a field
        /// the DTO does not declare takes the text.
        /// </summary>
        private static void SetValue(DomainDTO dto, Column column, ICell cell, string text)
        {
            string field = First(column.RefLinkField, column.Field);
            PropertyInfo property = dto.GetType().GetProperty(field, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            if (property == null || !property.CanWrite)
            {
                dto.SetFieldValue(column.Field, text);
                return;
            }
            Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
            object value;
            if (typeof(DomainDTO).IsAssignableFrom(type))
            {
                DomainDTO reference = (DomainDTO)Activator.CreateInstance(type);
                reference.SetFieldValue(First(column.RefShowField, "Code"), text);
                value = reference;
            }
            else if (type == typeof(EnumItem))
            {
                value = new EnumItem { Name = text };
            }
            else if (type == typeof(DateTime))
            {
                value = cell.CellType == CellType.Numeric && DateUtil.IsCellDateFormatted(cell) ? cell.DateCellValue : DateTime.Parse(text, CultureInfo.InvariantCulture);
            }
            else if (type.IsEnum)
            {
                value = Enum.Parse(type, text, true);
            }
            else if (type == typeof(string) || type == typeof(object))
            {
                value = text;
            }
            else
            {
                value = Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
            }
            property.SetValue(dto, value, null);
        }

        private static IWorkbook Open(string fileName)
        {
            using (FileStream file = File.OpenRead(fileName))
            {
                return WorkbookFactory.Create(file);
            }
        }

        private static string SheetName(DomainDTO metaData)
        {
            string title = First(Convert.ToString(metaData.GetFieldValue("Title")), "Sheet1");
            return title.Length > 31 ? title.Substring(0, 31) : title;
        }

        /// <summary>
        /// The name of the template's files: ExcelFileName where the template sets it, else its
        /// title, with the suffix.
        /// </summary>
        private static string FileTitle(DomainDTO metaData, string suffix)
        {
            return First(Convert.ToString(metaData.GetFieldValue("ExcelFileName")), Convert.ToString(metaData.GetFieldValue("Title")), "Template") + suffix;
        }

        /// <summary>
        /// Saves the workbook as "ticks_title.xlsx" in the site's Templates folder, where the pages
        /// take it from and the site serves it (the import log dialog links a fail log there), or
        /// outside a site in the import/export folder of the temporary folder, and answers the path.
        /// </summary>
        private static string Save(IWorkbook workbook, string title)
        {
            string folder = HostingEnvironment.IsHosted ? HostingEnvironment.MapPath("~/Templates") : Path.Combine(Path.GetTempPath(), "TPlusImportExport");
            Directory.CreateDirectory(folder);
            foreach (char invalid in Path.GetInvalidFileNameChars())
            {
                title = title.Replace(invalid, '_');
            }
            string path = Path.Combine(folder, DateTime.Now.Ticks + "_" + title + ".xlsx");
            using (FileStream file = File.Create(path))
            {
                workbook.Write(file);
            }
            return path;
        }
    }
}
