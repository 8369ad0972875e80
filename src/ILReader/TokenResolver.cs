namespace ILReader
{
    /// <summary>
    /// Resolves the metadata tokens of decoded instructions (held by the Inline*Instruction kinds).
    /// </summary>
    public interface TokenResolver
    {
    }
}
