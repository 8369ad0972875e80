namespace Ufida.T.EAP.Portal.Interface.Functions
{
    /// <summary>
    /// The state of a navigation node: Normal gives a working link, NoRight a disabled one.
    /// </summary>
    public enum ItemStatusType
    {
        Normal,
        NoRight
    }
}
