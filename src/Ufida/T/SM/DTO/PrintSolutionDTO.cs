using System;

namespace Ufida.T.SM.DTO
{
    /// <summary>
    /// A print solution.
    /// </summary>
    [Serializable]
    public class PrintSolutionDTO
    {
    }
}
