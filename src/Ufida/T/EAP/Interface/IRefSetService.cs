using Ufida.T.EAP.Data;
using Ufida.T.EAP.DataStruct;

namespace Ufida.T.EAP.Interface
{
    /// <summary>
    /// The reference (参照) settings of pop-up selection grids and the data they show.
    /// </summary>
    public interface IRefSetService
    {
        UFTable GetRefSetTableByDataSourceKey(string strRefDataSourceKey, string strDBAccount);

        UFTable GetRefGridTable(DataParas paras);
    }
}
