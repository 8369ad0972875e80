namespace Ufida.T.EAP.WF.DTO
{
    /// <summary>
    /// 审批操作: what an approver did at a step of the workflow (stored as its number).
    /// </summary>
    public enum AuditActionEnum
    {
        /// <summary>
        /// 归档: the end of the flow.
        /// </summary>
        Archive,

        /// <summary>
        /// 批准
        /// </summary>
        Approve,

        /// <summary>
        /// 提交
        /// </summary>
        Submit,

        /// <summary>
        /// 驳回上级
        /// </summary>
        ToSuperior,

        /// <summary>
        /// 驳回制单人
        /// </summary>
        ToWrite,

        /// <summary>
        /// 弃审
        /// </summary>
        Stop,

        /// <summary>
        /// 修改驳回
        /// </summary>
        EditApprove,

        /// <summary>
        /// 弃审 (取消审批)
        /// </summary>
        CancelApprove
    }
}
