using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.Interface;

namespace Ufida.T.AA.DTO
{
    /// <summary>
    /// The ids of the items of the partner type enumeration (PartnerType) that conditions on
    /// PartnerDTO.PartnerType compare with.
    /// </summary>
    public static class PartnerTypeEnum
    {
        /// <summary>
        /// 客户 (code 01)
        /// </summary>
        public static string Customer
        {
            get { return ItemId("01"); }
        }

        /// <summary>
        /// 客户/供应商 (code 02)
        /// </summary>
        public static string SupplierAndCustomer
        {
            get { return ItemId("02"); }
        }

        private static string ItemId(string code)
        {
            EnumItem item = (ServiceFactory.getService() as IEnumService).GetEnumItembyCode("PartnerType", code);
            return item == null ? string.Empty : item.Id;
        }
    }
}
