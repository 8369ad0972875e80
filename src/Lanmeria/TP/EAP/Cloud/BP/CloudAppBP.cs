using Ufida.T.EAP.AccountInterface;
using Ufida.T.Kernel;

namespace Lanmeria.TP.EAP.Cloud.BP
{
    public partial class CloudAppBP
    {
        /// <summary>
        /// Whether the account of the data source has its cloud apps opened (OpenCloudAppState 1).
        /// </summary>
        private bool IsCloudUsing(string dataSource)
        {
            EapAccountInterface accounts = new EapAccountInterface();
            DataSourceDTO dataSourceDto = accounts.GetDataSourceInfo(dataSource);
            return dataSourceDto != null && accounts.GetAccount(dataSourceDto.AccountID).OpenCloudAppState == 1;
        }
    }
}
