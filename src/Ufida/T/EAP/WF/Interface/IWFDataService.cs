namespace Ufida.T.EAP.WF.Interface
{
    /// <summary>
    /// The texts of the workflow's data.
    /// </summary>
    public interface IWFDataService
    {
        /// <summary>
        /// 审批情况 of an AuditActionEnum number.
        /// </summary>
        string GetStatus(int auditAction);

        /// <summary>
        /// 审批意见 of an AuditActionEnum number.
        /// </summary>
        string GetAction(int auditAction);
    }
}
