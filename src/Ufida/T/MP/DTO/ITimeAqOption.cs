namespace Ufida.T.MP.DTO
{
    /// <summary>
    /// The time-phased available-quantity option an MRP or material preparation run is computed with.
    /// </summary>
    public interface ITimeAqOption
    {
    }
}
