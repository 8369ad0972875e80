namespace Lanmeria.T.WCB.DTO.Invite
{
    /// <summary>
    /// The application of the collaboration platform that partners are invited to.
    /// </summary>
    public enum BCSPlatformAppEnum
    {
        /// <summary>
        /// 财务/业务协同 (the accounting application)
        /// </summary>
        BS_ACCOUNTING
    }
}
