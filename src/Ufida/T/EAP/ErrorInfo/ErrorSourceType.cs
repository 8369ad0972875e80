namespace Ufida.T.EAP.ErrorInfo
{
    /// <summary>
    /// The layer an error comes from.
    /// </summary>
    public enum ErrorSourceType
    {
        UBFAOP
    }
}
