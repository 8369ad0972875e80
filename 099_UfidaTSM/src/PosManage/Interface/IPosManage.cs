/*
 * Lists accounts, stores and POS records by account, store and status, and logs records off by an
 * ids string.
 */
using Ufida.T.EAP.Data;
using Ufida.T.EAP.Services.Interface;
namespace Ufida.T.SM.PosManage.Interface
{
    public interface IPosManage
    {
        UFTable GetAccounts();
        UFTable GetStores(string account);
        UFTable GetPoss(string account,string store,string status);
        void Logoff(string ids);
    }
}
