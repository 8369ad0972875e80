using Ufida.T.EAP.DTOAndExcelTransfer;
using Ufida.T.EAP.DTS.Interface;

namespace Ufida.T.BAP.Web.ImportExport
{
    /// <summary>
    /// Gives the import/export engine: for the workbooks of a voucher, and for handing rows to
    /// the vouchers' imports.
    /// </summary>
    public static class ImportExportFactory
    {
        /// <summary>
        /// The engine for the workbooks of the voucher; one engine serves every kind of data.
        /// </summary>
        public static ImportAndExport GetImportExportService(VoucherType type, string voucherName)
        {
            return new ImportAndExport(voucherName);
        }

        public static IDataTransfer GetImportExportService()
        {
            return new ImportAndExport(null);
        }
    }
}
