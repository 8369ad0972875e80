using System.Collections.Generic;
using Ufida.T.SM.ExternalAccount.DTO;
using Ufida.T.EAP.Domains;
using Ufida.T.SM.Provider.ExternalAccount;

namespace Ufida.T.SM.Interface
{
    /// <summary>
    /// 第三方外部账户
    /// </summary>
    public interface IExternalAccount
    {
        /// <summary>
        /// 增加账户绑定
        /// </summary>
        /// <param name="dto">账户绑定DTO</param>
        void AddAcountBinding(ExternalAccountBindingDTO dto);

        /// <summary>
        /// 更新账户绑定
        /// </summary>
        /// <param name="dto">账户绑定DTO</param>
        void UpdateAccountBinding(ExternalAccountBindingDTO dto);

        /// <summary>
        /// 删除账户绑定
        /// </summary>
        /// <param name="dto">账户绑定DTO</param>
        void DeleteAccountBinding(ExternalAccountBindingDTO dto);

        /// <summary>
        /// 根据外部账户来源获取账户绑定
        /// </summary>
        /// <param name="source">外部账户来源</param>
        /// <returns>账户绑定</returns>
        List<ExternalAccountBindingDTO> GetAccountBindingBySource(string source);

        /// <summary>
        /// 根据用户名称来获取账户绑定
        /// </summary>
        /// <param name="source">外部账户来源</param>
        /// <param name="name">用户名称</param>
        /// <returns>账户绑定</returns>
        List<ExternalAccountBindingDTO> GetAccountBindingByName(string source, string name);

        /// <summary>
        /// 根据用户id来获取账户绑定
        /// </summary>
        /// <param name="source">外部账户来源</param>
        /// <param name="userId">用户id</param>
        /// <returns>账户绑定</returns>
        List<ExternalAccountBindingDTO> GetAccountBindingByUserId(string source, string userId);

        /// <summary>
        /// Finds bindings by source and hardware key ID.
        /// </summary>
        List<ExternalAccountBindingDTO> GetAccountBindingByDogId(string source, string dogId);
    }
}
