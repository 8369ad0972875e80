using System.Collections;
using Ufida.T.EAP.DTS.DTO;

namespace Ufida.T.EAP.DTS.Interface
{
    /// <summary>
    /// 数据传输: hands imported rows to the import of their voucher and takes the rows of an
    /// export from it.
    /// </summary>
    public interface IDataTransfer
    {
        /// <summary>
        /// Imports the DTOs of the list (an OperateLogs at its end holds the rows that could not
        /// be read) and answers the log of the rows that failed.
        /// </summary>
        OperateLogs ImportData(Ufida.T.EAP.Domains.DTO metaData, string voucherName, IList dtos, bool isImportStopped);

        /// <summary>
        /// As ImportData; with overRecords the rows overwrite the records already there.
        /// </summary>
        OperateLogs ImportData(Ufida.T.EAP.Domains.DTO metaData, string voucherName, IList dtos, bool isImportStopped, bool overRecords);

        /// <summary>
        /// The rows of the voucher that meet the condition, counted in the log.
        /// </summary>
        IList ExportData(ref OperateLogs log, Ufida.T.EAP.Domains.DTO metaData, string voucherName, string condition, bool isExportStopped);

        /// <summary>
        /// The batch of the rows of an export that ImportExportService.ExportTimes splits.
        /// </summary>
        IList ExportData(ref OperateLogs log, string voucherName, string condition, bool isExportStopped, int exportTimes);
    }
}
