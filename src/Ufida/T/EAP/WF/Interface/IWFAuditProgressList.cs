namespace Ufida.T.EAP.WF.Interface
{
    /// <summary>
    /// The service of the approval-progress list; the list only reads through IWFAuditService.
    /// </summary>
    public interface IWFAuditProgressList
    {
    }
}
