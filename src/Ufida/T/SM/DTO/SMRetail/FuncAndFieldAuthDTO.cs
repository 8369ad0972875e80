using System;

namespace Ufida.T.SM.DTO.SMRetail
{
    /// <summary>
    /// The function and field authorisations synchronised to retail.
    /// </summary>
    [Serializable]
    public class FuncAndFieldAuthDTO
    {
    }
}
