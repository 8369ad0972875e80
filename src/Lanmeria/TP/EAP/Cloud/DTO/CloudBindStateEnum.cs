namespace Lanmeria.TP.EAP.Cloud.DTO
{
    /// <summary>
    /// How a local user stands to the cloud organisation; the numbers are those of
    /// CloudAppAuthStateEnum, the stored bind state.
    /// </summary>
    public enum CloudBindStateEnum
    {
        Bind = 1,

        Join = 2,

        Joined = 3
    }
}
