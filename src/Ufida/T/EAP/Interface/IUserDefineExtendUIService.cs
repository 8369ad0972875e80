using Ufida.T.EAP.SystemObject;

namespace Ufida.T.EAP.Interface
{
    /// <summary>
    /// 自由项界面扩展服务: the title and field name of the next user-defined item of a voucher's DTO.
    /// </summary>
    public interface IUserDefineExtendUIService
    {
        string GetNextDefItemTitle(VoucherInfo voucher, string dtoName, string fieldName);

        string GetNextDefItemName(VoucherInfo voucher, string dtoName, string fieldName);
    }
}
