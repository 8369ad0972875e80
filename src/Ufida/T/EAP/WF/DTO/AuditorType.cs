namespace Ufida.T.EAP.WF.DTO
{
    /// <summary>
    /// Who a workflow step is assigned to (stored as its number).
    /// </summary>
    public enum AuditorType
    {
        /// <summary>
        /// A user.
        /// </summary>
        User,

        /// <summary>
        /// A position (岗位), in a department or in all of them: its users.
        /// </summary>
        Positon
    }
}
