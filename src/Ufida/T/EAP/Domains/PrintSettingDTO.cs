using System;

namespace Ufida.T.EAP.Domains
{
    /// <summary>
    /// The print settings of a voucher template (print count control, template password).
    /// </summary>
    [Serializable]
    public class PrintSettingDTO
    {
    }
}
