using System;

namespace Ufida.T.SM.DTO.TCloudResource
{
    /// <summary>
    /// The configuration of the cloud component (dev agent).
    /// </summary>
    [Serializable]
    public class TPlusDevAgentConfig
    {
    }
}
