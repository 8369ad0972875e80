using System;

namespace Ufida.T.AA.DTO
{
    /// <summary>
    /// The free items enum DTO that IFreeItemsEnum.Create takes.
    /// </summary>
    [Serializable]
    public class FreeItemsEnumDTO
    {
    }
}
