using System.Collections.Generic;
using Ufida.T.SM.AccountInfo.DTO;

namespace Ufida.T.SM.AccountOption.Interface
{
    /// <summary>
    /// Settings are addressed by field name throughout, and the batch getter returns a dictionary
    /// keyed by those names.
    /// </summary>
    public interface IRestAccountOptionService
    {
        /// <summary>
        /// name    账套参数字段名
        /// </summary>
        AccInformationRestDTO GetAccountInfoByName(string name);
        /// <summary>
        /// 批量获取账套参数
        /// </summary>
        /// <param name="names"></param>
        /// <returns></returns>
        Dictionary<string, AccInformationRestDTO> GetAccountInfoByNames(List<string> names);
        /// <summary>
        /// name    账套参数字段名
        /// value   账套参数要修改的值
        /// return  返回值可以是stirng或者布尔值
        ///         若处理成功，返回true;处理出错则返回错误消息。
        /// </summary>
        object SetAccountInfoByName(string name, string value);
        /// <summary>
        /// 批量设置账套参数
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        object UpdateAccInformationByName(string name, string value);

        /// <summary>
        /// Returns object rather than bool. As with SetAccountInfoByName, test the runtime type
        /// before treating the result as a flag.
        /// </summary>
        object CurrentVersionIsMeiTuan();
    }
}
