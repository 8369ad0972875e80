namespace Ufida.T.SM.Utility
{
    /// <summary>
    /// Reads the system dictionary.
    /// </summary>
    public interface ISmDictionaryDAC
    {
        SmDictionary GetDictionaryInfo(string name, string value, string tenantId);
    }
}
