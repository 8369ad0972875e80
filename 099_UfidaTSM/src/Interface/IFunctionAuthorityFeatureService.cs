using System.Collections.Concurrent;

namespace Ufida.T.SM.Interface
{
    /// <summary>
    /// 业务权限特征项数据请求接口
    /// </summary>
    public interface IFunctionAuthorityFeatureService
    {
        /// <summary>
        /// 获取业务权限特征项集合
        /// </summary>
        /// <returns>权限项的Key为传统功能Code,value为是否禁用,1代表禁用,2代表启用</returns>
        System.Collections.Concurrent.ConcurrentDictionary<string, string> GetFeatureDict();
    }
}
