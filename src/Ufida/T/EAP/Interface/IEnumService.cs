using System.Collections;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.SystemObject.MelverelGrid;

namespace Ufida.T.EAP.Interface
{
    /// <summary>
    /// The enumerations of the system: their import, export and import-template metadata.
    /// </summary>
    public interface IEnumService
    {
        IList ConcreteExportData(string voucherName, string condition);

        void ConcreteImportData(string voucherName, Domains.DTO dto);

        TableInfo GetEnumMetaData(string name);
    }
}
