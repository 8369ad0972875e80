using Ufida.T.EAP.Aop;
using Ufida.T.SM.AccountInfo.DTO;
using Ufida.T.SM.AccountOption.Interface;

namespace Ufida.T.UIP.Util
{
    /// <summary>
    /// The account's options as the pages ask them.
    /// </summary>
    public static class GetSystemOption
    {
        /// <summary>
        /// Whether the current account is one transferred in (account option SM/AccountTransfer is
        /// "1"); such an account is only looked at, so the card operations are turned off.
        /// </summary>
        public static bool IsCurrentAccountTransfer()
        {
            AccInformationDTO option = (ServiceFactory.getService() as IAccountOptionService).GetAccountInfo("SM", "AccountTransfer");
            return option != null && option.Value == "1";
        }

        /// <summary>
        /// Whether the account sorts its partners into classes (account option AA/PartnerClassified
        /// is "1"); the class pickers are offered only then.
        /// </summary>
        public static bool HasPartnerClassified()
        {
            AccInformationDTO option = (ServiceFactory.getService() as IAccountOptionService).GetAccountInfo("AA", "PartnerClassified");
            return option != null && option.Value == "1";
        }

        /// <summary>
        /// Whether the account sorts its inventories into classes (account option
        /// AA/InventoryClassified is "1").
        /// </summary>
        public static bool HasInventoryClassified()
        {
            AccInformationDTO option = (ServiceFactory.getService() as IAccountOptionService).GetAccountInfo("AA", "InventoryClassified");
            return option != null && option.Value == "1";
        }
    }
}
