using System;

namespace Ufida.T.EAP.Print.DTO.ApiRequest
{
    /// <summary>
    /// The request of a cloud print file export.
    /// </summary>
    [Serializable]
    public class CloudExportParam
    {
    }
}
