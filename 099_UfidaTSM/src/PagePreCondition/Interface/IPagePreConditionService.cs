using Ufida.T.EAP.ErrorInfo;
using Ufida.T.EAP.Services.ServerBase;

namespace Ufida.T.SM.PagePreCondition.Interface
{
    /// <summary>
    /// Contract for checks run before a page operation. Validate returns nothing, so a rejection
    /// cannot arrive as a return value. MutexValidate reports through isMutex and a MutexMsgInfo
    /// result instead.
    /// </summary>
    public interface IPagePreConditionService
    {
        /// <summary>
        /// 针对某个页面的基础校验，可以用于控制单据日期前于某个月份永久不可编辑
        /// </summary>
        /// <param name="url"></param>
        /// <param name="code"></param>
        /// <param name="busOperations"></param>
        /// <param name="pars"></param>
        void Validate(string url, string code, string[] busOperations, params object[] pars);
        /// <summary>
        /// 其他支持并发的情况下校验
        /// </summary>
        /// <param name="url"></param>
        /// <param name="code"></param>
        /// <param name="busOperations"></param>
        /// <param name="isMutex"></param>
        /// <param name="pars"></param>
        /// <returns></returns>
        MutexMsgInfo MutexValidate(string url, string code, string[] busOperations, out bool isMutex, params object[] pars);
    }
}
