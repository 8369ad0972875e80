using System;

namespace Ufida.T.AA.DTO
{
    /// <summary>
    /// The BOM process DTO that IBOMProcessService.FindByID returns.
    /// </summary>
    [Serializable]
    public class BOMProcessDTO
    {
    }
}
