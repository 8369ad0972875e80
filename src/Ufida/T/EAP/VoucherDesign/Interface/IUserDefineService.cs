using System.Collections.Generic;
using Ufida.T.EAP.SystemObject;

namespace Ufida.T.EAP.VoucherDesign.Interface
{
    /// <summary>
    /// The user-defined items (自定义项) in use on vouchers: public ones shared by vouchers and
    /// private ones of a single voucher.
    /// </summary>
    public interface IUserDefineService
    {
        /// <param name="voucherKey">voucher names joined by ","</param>
        IList<UserDefineItemInfo> GetUsedPubUserDefineItems(string voucherKey);

        IList<UserDefineItemInfo> GetUsedPriUserDefineItems(string voucherName);

        IList<UserDefineItemInfo> GetUsedPriUserDefineItems_VoucherDetail(string voucherName, string detailName);

        /// <summary>
        /// Whether the field of the DTO (its id; "0" for none) is a date-time item.
        /// </summary>
        bool IsDateTime(string idDto, string fldName);

        /// <summary>
        /// The user-defined items of the voucher's DTO.
        /// </summary>
        IList<UserDefineItemInfo> GetUserDefineItems(VoucherInfo voucher, string dtoName);
    }
}
