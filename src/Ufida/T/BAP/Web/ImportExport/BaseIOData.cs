using System.Collections;
using Ufida.T.EAP.Domains;

namespace Ufida.T.BAP.Web.ImportExport
{
    /// <summary>
    /// The base of a voucher's import/export: a subclass turns the export condition into the rows
    /// to write out, and saves each imported DTO.
    /// </summary>
    public abstract class BaseIOData
    {
        /// <summary>
        /// The rows the export writes out; none unless the subclass exports.
        /// </summary>
        public virtual IList ConcreteExportData(string voucherName, string condition)
        {
            return new ArrayList();
        }

        public abstract void ConcreteImportData(string voucherName, DTO dto);

        /// <summary>
        /// Saves an imported DTO that is to overwrite the record already there; as a new one
        /// unless the subclass overwrites.
        /// </summary>
        public virtual void ConcreteImportDataWithOverRecords(string voucherName, DTO dto)
        {
            ConcreteImportData(voucherName, dto);
        }
    }
}
