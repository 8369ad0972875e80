using System.Data;

namespace Lanmeria.TP.EAP.Cloud.Interface
{
    /// <summary>
    /// 基础信息推送: pushes one table of an account's base information to the cloud.
    /// </summary>
    public interface ISyncBaseInfo
    {
        void Synchronize(string idAccount, DataTable data);
    }
}
