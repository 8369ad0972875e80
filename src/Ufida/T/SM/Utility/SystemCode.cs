namespace Ufida.T.SM.Utility
{
    /// <summary>
    /// The names of the system dictionary's entries.
    /// </summary>
    public enum SystemCode
    {
        SM_V10,
    }
}
