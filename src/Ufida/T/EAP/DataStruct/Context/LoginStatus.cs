namespace Ufida.T.EAP.DataStruct.Context
{
    /// <summary>
    /// How a sign-in ended.
    /// </summary>
    public enum LoginStatus
    {
        Success,
        Failed
    }
}
