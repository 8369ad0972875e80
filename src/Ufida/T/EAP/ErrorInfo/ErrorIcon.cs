namespace Ufida.T.EAP.ErrorInfo
{
    /// <summary>
    /// The icon a business or platform error is shown with.
    /// </summary>
    public enum ErrorIcon
    {
        Faild,
        Info,
        Warning,
        Security
    }
}
