using System;

namespace Ufida.T.SM.AuxAccounting.DTO
{
    /// <summary>
    /// An auxiliary accounting item (辅助核算项).
    /// </summary>
    [Serializable]
    public class AuxiliaryAccountingDTO
    {
    }
}
