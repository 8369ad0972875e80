using System;

namespace Ufida.T.AA.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// An ecological docking external data record: IEcologicalDockingExternalDataService creates, finds and prints it.
    /// </summary>
    [Serializable]
    public class EcologicalDockingExternalDataDTO : DTO
    {
    }
}
