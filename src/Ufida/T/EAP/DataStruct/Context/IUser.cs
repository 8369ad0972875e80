namespace Ufida.T.EAP.DataStruct.Context
{
    /// <summary>
    /// The user a call runs for.
    /// </summary>
    public interface IUser
    {
        string UserID { get; set; }

        string UserName { get; set; }
    }
}
