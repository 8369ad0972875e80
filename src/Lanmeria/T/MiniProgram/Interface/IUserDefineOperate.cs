using Ufida.T.EAP.SystemObject;

namespace Lanmeria.T.MiniProgram.Interface
{
    /// <summary>
    /// Keeps a voucher type's display items of the user-defined fields (自定义项) in step with
    /// their use: in the header or in the detail group.
    /// </summary>
    public interface IUserDefineOperate
    {
        void OperateHeaderUserDefine(UserDefineItemInfo item, string voucherTypeCode);

        void OperateDetailUserDefine(UserDefineItemInfo item, string voucherTypeCode);
    }
}
