namespace Ufida.T.EAP.DataStruct.Context
{
    /// <summary>
    /// The state of the account's cloud application (UserInfo.OpenCloudAppState).
    /// </summary>
    public enum OpenCloudAppState
    {
        Unopen
    }
}
