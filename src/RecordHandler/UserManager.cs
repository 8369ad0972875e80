using Ufida.T.EAP.Rest;

namespace RecordHandler
{
    /// <summary>
    /// 用户（操作员）记录的处理：保存前的密码加密。
    /// </summary>
    public class UserManager
    {
        /// <summary>
        /// 把密码换成保存的密文（与 RestCaller.EncryptPass 同一加密）
        /// </summary>
        public void EncryptPass(ref string password)
        {
            password = Siger.EncryptSHA1(password, 1);
        }
    }
}
