namespace Ufida.T.SM.Interface
{
    /// <summary>
    /// The sign-in of the current user to the cloud: its auth code and mobile number.
    /// </summary>
    public interface ILogining
    {
        string AuthCode { get; }

        string Moblie { get; }
    }
}
