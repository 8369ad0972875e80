using System;

namespace Ufida.T.SM.DTO
{
    /// <summary>
    /// A type of print solution.
    /// </summary>
    [Serializable]
    public class PrintSolutionTypeDTO
    {
    }
}
