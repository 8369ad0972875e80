using Ufida.T.EAP.SystemObject;

namespace Ufida.T.EAP.Interface
{
    /// <summary>
    /// 自由项扩展服务: extends the DTOs of a voucher with user-defined items.
    /// </summary>
    public interface IUserDefineExtendService
    {
        /// <summary>
        /// Adds the item as a property of the voucher's DTO (dtoName).
        /// </summary>
        void CreateDTOProperty(VoucherInfo voucher, string dtoName, UserDefineItemInfo item, bool isExtend);
    }
}
