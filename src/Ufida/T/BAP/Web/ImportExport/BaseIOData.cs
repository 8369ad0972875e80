// The import from the temporary tables (ImportData and ImportDataWithOverRecords with the maps of
// the tables, GennerateLogsForFirtTableLayer) is a plain stand-in: the import of Inventory,
// Partner and the price books stages the workbook in temporary tables of the account database
// (SQL Server, which is not here), so no row comes out of them and these import none. The rest
// works for real.
using System;
using System.Collections;
using System.Collections.Generic;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.DTS.DTO;

namespace Ufida.T.BAP.Web.ImportExport
{
    /// <summary>
    /// The base of a voucher's import/export: a subclass turns the export condition into the rows
    /// to write out, and saves each imported DTO. The registry (GetConfigInfo) names the subclass
    /// of each voucher; a voucher it names none for is served by this base, which saves no row.
    /// </summary>
    public class BaseIOData
    {
        /// <summary>
        /// The rows the export writes out; none unless the subclass exports.
        /// </summary>
        public virtual IList ConcreteExportData(string voucherName, string condition)
        {
            return new ArrayList();
        }

        /// <summary>
        /// Saves an imported DTO; a voucher without an import of its own refuses the row.
        /// </summary>
        public virtual void ConcreteImportData(string voucherName, DTO dto)
        {
            throw new NotSupportedException(voucherName + " has no import here.");
        }

        /// <summary>
        /// Saves an imported DTO that is to overwrite the record already there; as a new one
        /// unless the subclass overwrites.
        /// </summary>
        public virtual void ConcreteImportDataWithOverRecords(string voucherName, DTO dto)
        {
            ConcreteImportData(voucherName, dto);
        }

        /// <summary>
        /// The registry's entry of the voucher name; one with no class and no template flag when
        /// the voucher has no import.
        /// </summary>
        public ImportExportConfigInfo GetConfigInfo(string voucherName)
        {
            return ImportExportConfigInfo.Find(voucherName) ?? new ImportExportConfigInfo { VoucherName = voucherName };
        }

        /// <summary>
        /// Imports the rows of the second-layer temporary tables (tableMap: the table of each
        /// voucher name) and answers the log of the rows that failed.
        /// </summary>
        public OperateLogs ImportData(string voucherName, Dictionary<string, string> tableMap, Dictionary<string, Dictionary<string, object>> fields,
            Dictionary<string, string> titles, bool isClear, bool isImportStopped, bool extractFreeItems)
        {
            return new OperateLogs { VoucherName = voucherName };
        }

        public OperateLogs ImportDataWithOverRecords(string voucherName, Dictionary<string, string> tableMap, Dictionary<string, Dictionary<string, object>> fields,
            Dictionary<string, string> titles, bool isClear, bool isImportStopped, bool extractFreeItems)
        {
            return ImportData(voucherName, tableMap, fields, titles, isClear, isImportStopped, extractFreeItems);
        }

        /// <summary>
        /// The log of the rows of the first-layer temporary tables that failed their checks.
        /// </summary>
        public OperateLogs GennerateLogsForFirtTableLayer(string voucherName, Dictionary<string, string> tableMap)
        {
            return new OperateLogs { VoucherName = voucherName };
        }
    }
}
