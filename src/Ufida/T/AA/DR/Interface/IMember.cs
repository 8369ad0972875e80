using Ufida.T.AA.DR.DTO;
using Ufida.T.BAP.Base;

namespace Ufida.T.AA.DR.Interface
{
    /// <summary>
    /// 会员服务
    /// </summary>
    public interface IMember : IEntityFindService<MemberDTO>
    {
        /// <summary>
        /// 向手机发送验证码
        /// </summary>
        string GetidentifyingCode(string phone);

        /// <summary>
        /// 以验证码取微信营销的 token
        /// </summary>
        string GetToken(string identifyingCode, string phone, string verify_key);
    }
}
