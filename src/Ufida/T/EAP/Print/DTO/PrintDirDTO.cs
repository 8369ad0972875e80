using System;

namespace Ufida.T.EAP.Print.DTO
{
    /// <summary>
    /// A print template folder (one voucher or report) with its templates.
    /// </summary>
    [Serializable]
    public class PrintDirDTO
    {
        public object ID { get; set; }
    }
}
