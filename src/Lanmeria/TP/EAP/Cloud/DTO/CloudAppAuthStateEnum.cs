namespace Lanmeria.TP.EAP.Cloud.DTO
{
    /// <summary>
    /// The authorisation state of a user's cloud binding; the member name is the code of its item
    /// in the system enumeration "CloudAppAuthStateEnum".
    /// </summary>
    public enum CloudAppAuthStateEnum
    {
        Obsoleted = 0,

        /// <summary>
        /// Bound: the local user works as the cloud user (CloudBindStateEnum.Bind).
        /// </summary>
        Bind = 1,

        /// <summary>
        /// Asked to join the cloud organisation (CloudBindStateEnum.Join).
        /// </summary>
        Join = 2,

        /// <summary>
        /// Joined the cloud organisation (CloudBindStateEnum.Joined).
        /// </summary>
        Joined = 3
    }
}
