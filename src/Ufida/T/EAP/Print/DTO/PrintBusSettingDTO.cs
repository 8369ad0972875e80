using System;

namespace Ufida.T.EAP.Print.DTO
{
    /// <summary>
    /// The print settings of a business report that SetPrintData fills the printed table by.
    /// </summary>
    [Serializable]
    public class PrintBusSettingDTO
    {
    }
}
