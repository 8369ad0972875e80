/*
 * Declares message-sending operations whose names end in ToCC, and every one of them returns a
 * bool. The direct group covers upgrade, pause, add, update, delete and a general SendMessageToCC,
 * all keyed by a solutionName string. The Task group repeats add, update, delete and the general
 * form, each with an extra dsName argument. Only the upgrade method and SendMessageToCC take
 * needSyncDataCountDic, while relatedDTOs appears on the update methods and both general forms.
 */
using System.Collections.Generic;

namespace Ufida.T.AA.Interface
{
    public interface ISendMessage
    {
        /// <summary>
        /// 发送升级消息到CC（返回值为成功OR失败）
        /// </summary>
        /// <returns></returns>
        bool SendUpgradeMessageToCC(string solutionName, Dictionary<string, int> needSyncDataCountDic);

        /// <summary>
        /// Unlike the upgrade call above, it takes only the solution name, with no data-count
        /// dictionary.
        /// </summary>
        bool SendPauseUpgradeMessageToCC(string solutionName);
        
        /// <summary>
        /// 发送新增消息到CC端(返回值为成功or失败)
        /// </summary>
        /// <param name="solutionName">方案名，call_back参数定义消息回执地址</param>
        /// <param name="dtoName">DTO名称</param>
        /// <returns></returns>
        bool SendAddMessageToCC(string solutionName, string dtoName);

        /// <summary>
        /// 发送更新消息到CC端(返回值为成功or失败)
        /// </summary>
        /// <param name="solutionName">方案名，call_back参数定义消息回执地址</param>
        /// <param name="dtoName">DTO名称</param>
        /// <returns></returns>
        bool SendUpdateMessageToCC(string solutionName, string dtoName, Dictionary<string, int> relatedDTOs);

        /// <summary>
        /// 发送删除消息到CC端(返回值为成功or失败)
        /// </summary>
        /// <param name="solutionName">方案名，call_back参数定义消息回执地址</param>
        /// <param name="dtoName">DTO名称</param>
        /// <returns></returns>
        bool SendDeleteMessageToCC(string solutionName, string dtoName);

        /// <summary>
        /// General form that takes explicit topcName, transactionType and tag strings, which the
        /// add, update and delete variants do not take.
        /// </summary>
        bool SendMessageToCC(string solutionName, Dictionary<string, int> needSyncDataCountDic, Dictionary<string, int> relatedDTOs, string topcName, string transactionType, string dtoName, string tag);

        bool TaskSendAddMessageToCC(string solutionName, string dtoName, string dsName);

        bool TaskSendUpdateMessageToCC(string solutionName, string dtoName, Dictionary<string, int> relatedDTOs, string dsName);

        bool TaskSendDeleteMessageToCC(string solutionName, string dtoName, string dsName);

        /// <summary>
        /// Task counterpart of SendMessageToCC: it drops needSyncDataCountDic and adds dsName.
        /// </summary>
        bool TaskSendMessageToCC(string solutionName, Dictionary<string, int> relatedDTOs, string topcName, string transactionType, string dtoName, string dsName, string tag);
    }
}
