using System;

namespace Ufida.T.EAP.CommonDTO
{
    /// <summary>
    /// The operation-log backup settings.
    /// </summary>
    [Serializable]
    public class OperationLogBakParaInf
    {
    }
}
