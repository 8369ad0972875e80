namespace Ufida.T.EAP.DataStruct.Context
{
    /// <summary>
    /// The verification (write-off) mode an account option is set to (AccountInfo.GetVerificationMode).
    /// </summary>
    public enum VerificationMode
    {
    }
}
