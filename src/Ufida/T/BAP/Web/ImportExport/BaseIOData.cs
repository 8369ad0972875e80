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
        public abstract IList ConcreteExportData(string voucherName, string condition);

        public abstract void ConcreteImportData(string voucherName, DTO dto);
    }
}
