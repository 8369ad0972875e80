namespace Ufida.T.EAP.QueryExt.DTO
{
    /// <summary>
    /// How a search form lays its filter items out (the markup sets it by its number, 1).
    /// </summary>
    public enum ItemLayoutStyle
    {
        SixCol = 1
    }
}
