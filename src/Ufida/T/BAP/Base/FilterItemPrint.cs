using System;

namespace Ufida.T.BAP.Base
{
    /// <summary>
    /// A filter item that narrows the report rows fetched for printing.
    /// </summary>
    [Serializable]
    public class FilterItemPrint
    {
    }
}
