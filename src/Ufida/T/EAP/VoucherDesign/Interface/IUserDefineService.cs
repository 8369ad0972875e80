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
    }
}
