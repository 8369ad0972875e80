using System;

namespace Ufida.T.EAP.Print.DTO
{
    /// <summary>
    /// A spreadsheet-style print template read from its file or its bytes.
    /// </summary>
    [Serializable]
    public class Cell2000Net
    {
    }
}
