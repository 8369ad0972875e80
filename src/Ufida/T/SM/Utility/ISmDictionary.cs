namespace Ufida.T.SM.Utility
{
    /// <summary>
    /// An entry of the system dictionary.
    /// </summary>
    public interface ISmDictionary
    {
        string Name { get; }

        string Value { get; }

        string Label { get; }
    }
}
