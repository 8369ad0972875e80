using Ufida.T.SM.MessageCenter.DTO;

namespace Ufida.T.SM.MessageCenter.Interface
{
    /// <summary>
    /// 规则数据操作适配的服务。
    /// 与MessageSendTaskSave结合使用，在保存规则只适合调用的方法
    /// </summary>
    public interface IOperateAdapterService
    {
        /// <summary>
        /// 删除规则
        /// </summary>
        /// <param name="dto">规则实体</param>
        void DeleteSendTimeRule(SendTimeRuleDTO dto);

        /// <summary>
        /// 删除规则
        /// </summary>
        /// <param name="dto">规则实体</param>
        void DeleteSMSTemplate(SMSTemplateDTO dto);

        /// <summary>
        /// 删除规则
        /// </summary>
        /// <param name="dto">规则实体</param>
        void DeleteSearchMessageRule(SearchMessageRuleDTO dto);

        /// <summary>
        /// 删除规则
        /// </summary>
        /// <param name="dto">规则实体</param>
        void DeleteIndMessageRule(IndMessageRuleDTO dto);

        /// <summary>
        /// 删除规则
        /// </summary>
        /// <param name="dto">规则实体</param>
        void DeleteVoucherMessageRule(VoucherMessageRuleDTO dto);

        /// <summary>
        /// 删除规则
        /// </summary>
        /// <param name="dto">规则实体</param>
        void DeleteWarningMessageRule(WarningMessageRuleDTO dto);

        /// <summary>
        /// 删除规则
        /// </summary>
        /// <param name="dto">规则实体</param>
        void DeleteMessageAssociateInfo(MessageAssociateInfoDTO dto);

        /// <summary>
        /// 删除规则
        /// </summary>
        /// <param name="dto">规则实体</param>
        void DeleteMessageTemplate(MessageTemplateDTO dto);

        /// <summary>
        /// 删除规则
        /// </summary>
        /// <param name="dto">规则实体</param>
        void DeleteReportManualSendRule(ReportManualSendRuleDTO dto);
    }
}
