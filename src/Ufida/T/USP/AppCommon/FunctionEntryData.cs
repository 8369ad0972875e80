namespace Ufida.T.USP.AppCommon
{
    /// <summary>
    /// The function the application is entered through.
    /// </summary>
    public enum FunctionEntryData
    {
        Entry
    }
}
