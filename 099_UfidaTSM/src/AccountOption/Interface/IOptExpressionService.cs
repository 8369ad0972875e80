using System.Collections.Generic;
using Ufida.T.SM.AccountInfo.DTO;
using Ufida.T.EAP.ErrorInfo;

namespace Ufida.T.SM.AccountOption.Interface
{
    /// <summary>
    /// ExecuteOptionOperator reports problems as a returned list of BusinessException, so the
    /// caller has to inspect the list rather than rely on a flag. ExcuteOptExpressions accepts one
    /// DTO or a list, optionally with a data status string. Only one InvokeFieldBatchOperator
    /// overload carries an UpgradeContext.
    /// </summary>
    public interface IOptExpressionService
    {
        /// <summary>
        /// 账套参数表达式字段联动
        /// </summary>
        /// <param name="accInfos"></param>
        /// <returns></returns>
        bool ExcuteOptExpressions(IList<AccInformationDTO> accInfos);

        /// <summary>
        /// 账套参数表达式字段联动
        /// </summary>
        /// <param name="accInfo"></param>
        /// <returns></returns>
        bool ExcuteOptExpressions(AccInformationDTO accInfo);

        /// <summary>
        /// 账套参数表达式字段联动
        /// </summary>
        /// <param name="accInfo"></param>
        /// <param name="dataStatusString"></param>
        /// <returns></returns>
        bool ExcuteOptExpressions(AccInformationDTO accInfo, string dataStatusString);

        /// <summary>
        /// 执行账套参数表达式
        /// </summary>
        /// <returns></returns>
        List<BusinessException> ExecuteOptionOperator();

        /// <summary>
        /// 执行账套参数表达式
        /// </summary>
        /// <param name="dsName"></param>
        /// <returns></returns>
        List<BusinessException> ExecuteOptionOperator(string dsName);

        /// <summary>
        /// 执行批处理表达式
        /// </summary>
        /// <param name="dsName"></param>
        /// <param name="accInformationList"></param>
        /// <param name="dataStatusString"></param>
        void InvokeFieldBatchOperator(string dsName, IList<AccInformationDTO> accInformationList, string dataStatusString);

        /// <summary>
        /// 执行批处理表达式
        /// </summary>
        /// <param name="dsName"></param>
        /// <param name="accInformationList"></param>
        /// <param name="dataStatus"></param>
        void InvokeFieldBatchOperator(string dsName, IList<AccInformationDTO> accInformationList, string dataStatus, UpgradeContext upgradeContext);

        /// <summary>
        /// 初始化所有表达式/全局过程
        /// </summary>
        /// <param name="allOption"></param>
        void InitAllOption(IList<AccInformationDTO> allOption);
    }
}
