using System;

namespace Ufida.T.EAP.SystemObject.MelverelGrid
{
    /// <summary>
    /// A column filter of a grid (its field and the value the rows must have).
    /// </summary>
    [Serializable]
    public class FilterColumnDTO
    {
    }
}
