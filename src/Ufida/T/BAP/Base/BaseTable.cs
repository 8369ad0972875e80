using System;

namespace Ufida.T.BAP.Base
{
    /// <summary>
    /// The description of the rows of report data handed to printing.
    /// </summary>
    [Serializable]
    public class BaseTable
    {
    }
}
