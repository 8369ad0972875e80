using Ufida.T.AA.DTO;
using Ufida.T.AA.Interface;
using Ufida.T.EAP.Aop;

namespace Ufida.T.UIP.Util
{
    /// <summary>
    /// Reads basic archives (inventories, ...) by id for the pages, through their services.
    /// </summary>
    public static class GetAAData
    {
        /// <summary>
        /// The inventory of the id; null when there is none.
        /// </summary>
        public static InventoryDTO GetInventoryDTO(object id)
        {
            return ServiceFactory.getService<IInventoryService>().FindById(id);
        }

        /// <summary>
        /// The settle style of the id; null when there is none.
        /// </summary>
        public static SettleStyleDTO GetSettleStyleDTO(object id)
        {
            return ServiceFactory.getService<ISettleStyleService>().FindById(id);
        }

        /// <summary>
        /// The warehouse of the id; null when there is none.
        /// </summary>
        public static WarehouseDTO GetWarehouseDTO(object id)
        {
            return ServiceFactory.getService<IWarehouseService>().FindById(id);
        }

        /// <summary>
        /// The bank account of the id; null when there is none.
        /// </summary>
        public static BankAccountDTO GetBankAccountDTO(object id)
        {
            return ServiceFactory.getService<IBankAccountService>().FindById(id);
        }
    }
}
