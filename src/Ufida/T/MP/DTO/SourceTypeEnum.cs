namespace Ufida.T.MP.DTO
{
    /// <summary>
    /// The source an MRP or material preparation run is computed from.
    /// </summary>
    public enum SourceTypeEnum
    {
    }
}
