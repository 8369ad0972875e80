using System;

namespace Ufida.T.EAP.Print.DTO.PrintDTO
{
    /// <summary>
    /// A job handed to the cloud print service.
    /// </summary>
    [Serializable]
    public class CloudPrintJob
    {
    }
}
