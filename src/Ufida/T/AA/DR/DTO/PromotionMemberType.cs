using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.Interface;

namespace Ufida.T.AA.DR.DTO
{
    /// <summary>
    /// The ids of the items of the enumeration of how a member type's discount and points rules
    /// are set (PromotionMemberType): by item class (code 01) or by brand (code 02), beside the
    /// items themselves.
    /// </summary>
    public static class PromotionMemberType
    {
        public static string InventoryAndClass
        {
            get { return ItemId("01"); }
        }

        public static string InventoryAndBrand
        {
            get { return ItemId("02"); }
        }

        private static string ItemId(string code)
        {
            EnumItem item = (ServiceFactory.getService() as IEnumService).GetEnumItembyCode("PromotionMemberType", code);
            return item == null ? string.Empty : item.Id;
        }
    }
}
