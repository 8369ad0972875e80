namespace Lanmeria.TP.EAP.Cloud.DTO
{
    /// <summary>
    /// The state of the cloud application, stored as its number ("2" is in use).
    /// </summary>
    public enum CloudAppStateEnum
    {
        USING = 2,

        /// <summary>
        /// Not authorised: no state stored ("0"; an empty CSPOrgState row reads as this).
        /// </summary>
        NoAuth = 0,

        /// <summary>
        /// Switching ("1"); it becomes Using once the cloud is in use.
        /// </summary>
        Change = 1,

        Using = 2,

        Obsoleted,

        Exported,

        Invalid,

        UserDisable,

        Stop,

        /// <summary>
        /// Not bound to a cloud organisation: the state of an account with no state stored.
        /// </summary>
        NotBind = NoAuth,

        Stopped = Stop
    }
}
