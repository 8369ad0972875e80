using Ufida.T.EAP.SystemObject;
using Ufida.T.EAP.SystemObject.MelverelGrid;

namespace Ufida.T.BAP.Web.ImportExport
{
    /// <summary>
    /// An import/export that changes its template at run time; null keeps the stored one.
    /// </summary>
    public interface IAlterTemplateInRunTime
    {
        VoucherInfo AlterTemplate(string voucherName);

        Ufida.T.EAP.SystemObject.MelverelGrid.TableInfo AlterTemplateMetaData(string name);
    }
}
