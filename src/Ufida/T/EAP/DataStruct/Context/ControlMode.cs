namespace Ufida.T.EAP.DataStruct.Context
{
    /// <summary>
    /// The control mode an account option is set to (AccountInfo.GetControlMode).
    /// </summary>
    public enum ControlMode
    {
    }
}
