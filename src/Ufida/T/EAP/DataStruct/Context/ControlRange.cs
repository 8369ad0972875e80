namespace Ufida.T.EAP.DataStruct.Context
{
    /// <summary>
    /// The control range an account option is set to (AccountInfo.GetControlRange).
    /// </summary>
    public enum ControlRange
    {
    }
}
