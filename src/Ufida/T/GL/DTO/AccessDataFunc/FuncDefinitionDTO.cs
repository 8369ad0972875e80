using System;

namespace Ufida.T.GL.DTO.AccessDataFunc
{
    /// <summary>
    /// The definition of one data-access function of the report formulas (name, title).
    /// </summary>
    [Serializable]
    public class FuncDefinitionDTO
    {
    }
}
