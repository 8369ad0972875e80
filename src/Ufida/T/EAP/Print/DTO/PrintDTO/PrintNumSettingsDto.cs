using System;

namespace Ufida.T.EAP.Print.DTO.PrintDTO
{
    /// <summary>
    /// The print-number settings of one voucher, table and user.
    /// </summary>
    [Serializable]
    public class PrintNumSettingsDto
    {
    }
}
